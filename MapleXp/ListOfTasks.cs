/*
 * Keeps the subtasks of one parent task in an ArrayList, in the order they were added. Add checks
 * each task's parent id against the list's own. RemoveById finds a task by a linear scan and then
 * removes it. The indexer, the enumerator and SetTaskPaths all read or walk the same list.
 */
using System.Collections;
using Cedar;

namespace MapleXp
{
	class ListOfTasks: IListOfTasks, IEnumerable
	{
		private Cedar.Data.Types.TpInt32 	parentTaskId;
		private ArrayList			subTasks = new ArrayList();

		
		internal ListOfTasks( Cedar.Data.Types.TpInt32 ptId )
		{
			Dbg.ConditionNegative( ptId.IsValid, "We do not accept task lists without a parent task" );
			
			parentTaskId = ptId;
		}
		/// <summary>
		/// With no parent the id is TpInt32.Null, so Add then compares each task's ParentTaskId
		/// with Null.
		/// </summary>
		internal ListOfTasks()
		{
			parentTaskId = Cedar.Data.Types.TpInt32.Null;
		}
		
		
		internal void Add( RecTask recTask )
		{
			Dbg.ParameterIsNull( recTask, "recTask" );
			Dbg.ConditionNegative( recTask.ParentTaskId == parentTaskId, "This task must not belong to this list" );
			
			subTasks.Add( recTask );
		}
		
		/// <summary>
		/// Linear scan that returns the first task with an equal TaskId, or null when none matches.
		/// </summary>
		private RecTask FindTask( Cedar.Data.Types.TpInt32 taskId )
		{
			foreach( RecTask recTask in subTasks )
			{
				if ( recTask.TaskId == taskId )
					return recTask;
			}
			
			return null;
		}
		
		internal void RemoveById( Cedar.Data.Types.TpInt32 taskId )
		{
			Dbg.ConditionNegative( taskId.IsValid, "task id must not be NULL" );
			
			// The lookup runs before Remove because ArrayList.Remove does nothing when the object
			// is absent; the Dbg check covers the not-found case.
			RecTask recTask = FindTask( taskId );
			Dbg.ConditionNull( recTask, "Subtask to be deleted not found" );
			
			subTasks.Remove( recTask );
		}
		
		
		internal void ClearList()
		{
			subTasks.Clear();
		}
		
		
		#region Implementations of IListOfTasks
		
        public int Count 
        { 
        	get
        	{
        		return subTasks.Count;
        	}
        }
        
        public IBrowseTask this[int index] 
        {       	
            get
            {      		
            	return (IBrowseTask)subTasks[index];
            }   
        }
		#endregion
		
		#region Internal helpers
		
        internal RecTask GetSubTask( int index )
        {
        	return (RecTask)subTasks[index];
        }
        
        internal void SetTaskPaths( string path )
        {
        	foreach( RecTask recTask in subTasks )
        	{
        		recTask.SetTaskPaths( path );
        	}
        }
		
		#endregion
		
		#region Implementation of IEnumerable
		
		public IEnumerator GetEnumerator()
		{
			return subTasks.GetEnumerator();
		}
		
		#endregion
	}
}
