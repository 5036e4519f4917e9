using System.Collections;
using System.Data;
using Cedar;

namespace MapleXp
{
	/// <summary>
	/// Task trees are read in one query per request and linked to their parents here.
	/// </summary>
	sealed partial class VxBusiness
	{
		/// <summary>Loads every task of the projects the condition (on PROJECTS) selects, each
		/// linked to its parent, in browse mode; returns the root tasks, by project name.</summary>
		internal ListOfTasks QueryTaskTrees( string projectCondition, params object[] parameters )
		{
			ListOfTasks	rootTasks	= new ListOfTasks();
			Hashtable	tasks		= new Hashtable();
			ArrayList	subTasks	= new ArrayList();

			using ( IDataReader reader = Reader( "SELECT " + TaskColumns + " FROM TASKS INNER JOIN PROJECTS ON TSK_PRJ_ID = PRJ_ID WHERE "
				+ projectCondition + " ORDER BY PRJ_NAME COLLATE NOCASE, TSK_ID", parameters ) )
			{
				while ( reader.Read() )
				{
					RecTask recTask = RecTask.GetInstanceOfQuery( this, reader, QueryRecMode.Browse );
					tasks[recTask.TaskId.Native] = recTask;
					if ( recTask.IsRootTask )
						rootTasks.Add( recTask );
					else
						subTasks.Add( recTask );
				}
			}

			// Subtasks keep the order of their ids, that is of their creation.
			foreach ( RecTask recTask in subTasks )
				((RecTask)tasks[recTask.ParentTaskId.Native]).AddSubTask( recTask );
			return rootTasks;
		}
	}
}
