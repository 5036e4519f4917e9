using System;
using System.Windows.Forms;
using Cedar;
using Cedar.Data.Types;

namespace Maple
{
	/// <summary> This instance is confined to a Tree View control and manages the contents of the tree
	/// in response to MapleXpApp events as well as to user events originating from the tree view and
	/// his/her other interactions with the application. 
	/// </summary>
	/// <remarks> The tree view is populated with a tree of MapleXp.BrowseTask instances. The static hierarchical
	/// structure of the tasks in the tree reflects the structure of the given project. However, the dynamic aspects
	/// of tasks, e.g. its EstimateTime, is updated on an "ad hoc" basis, so the tree is not guaranteed to be consitent with the 
	/// database at all times unless the GUI application is being newly initialized. However, specific user interface 
	/// controls that need to be displayed ASAP based on possibly updated information, can request this updating on an
	/// "as needed" basis.
	/// <para>
	/// Currently, the tree is not sorted and its structure resembles the DB-level relations loaded into the tree, so that the application
	/// may show up wrong hierarchical relations if these relations have been misnamed in the DB-level.
	/// </para>
	/// <para>
	/// The insertion order of nodes in the tree is arbitrary.
	/// </para>
	/// <para> This class is required for use by a specific form that hosts the Tree View control.
	/// </para>
	/// </remarks>
	internal class TaskTreeManager
	{	System.Windows.Forms.Form			mControlledForm;
		System.Windows.Forms.TreeView		mControlledTreeView;
		MapleXp.ITreeOfTasks				bsTaskTree;				// business-level task tree
		TpInt32								currentProjectId;			// ID of the project whose tasks are currently in the tree.
	
		/// <summary>
		/// Constructor of the TaskTreeManager instance.
		/// </summary>
		/// <param name="form"> The Windows form instance that contains the child windows form which will be managed. </param>
		/// <param name="tv"> The Tree View control instance which this instance will manage. </param>
		/// <param name="tt"> A BS-level instance of TaskTree type that provides access to all tasks related to the current project. </param>
		/// <remarks> This call just initializes the relations between the task tree and other objects, but does not access the data. 
		/// The data is loaded into the tree by calls to method PopulateTasks() based on explicit user requests. </remarks>
		internal TaskTreeManager(System.Windows.Forms.Form form, System.Windows.Forms.TreeView tv, MapleXp.ITreeOfTasks tt)
		{	mControlledTreeView = tv;
			mControlledForm = form;
			bsTaskTree = tt;
			currentProjectId = TpInt32.Null;			// no project loaded uppon init state

			bsTaskTree.TaskAdded       += new MapleXp.TaskEventHandler(bsTaskTree_TaskAdded);
			bsTaskTree.TaskDeleted     += new MapleXp.TaskEventHandler(bsTaskTree_TaskDeleted);
			bsTaskTree.TaskModified    += new MapleXp.TaskEventHandler(bsTaskTree_TaskModified);
			bsTaskTree.ProjectDeleted  += new EventHandler(bsTaskTree_ProjectDeleted);
		}

		/// <summary>
		/// Selects and highlights a tree node tag under the mouse cursor provided by the user     
		/// and therefore makes that node current, which determines the default action in response to other user actions. 
		/// The method does the same as a standard mouse left-click, but tries to pick up an existing node.
		/// </summary>
		/// <param name="px"> X coordinate of a point in the tree view control</param>
		/// <param name="py"> Y coordinate of a point in the tree view control</param>
		public void OnMouseDown(int px, int py)
        {   System.Windows.Forms.TreeNode   node = mControlledTreeView.GetNodeAt(px, py);
			// A click on empty space keeps the current selection instead of clearing it.
			if (node != null)
			{	mControlledTreeView.SelectedNode = node;
			}
        }

		/// <summary>
		/// Deletes the current task from the database (task tree). Notification is sent through delegates.
		/// </summary>
		public void DeleteTask()
		{   Dbg.ConditionNegative(IsRegularTaskSelected, "Selection of a regular task was expected");
			ApplicationCore.ExecuteOperation(new MapleXp.OperationDeleteTask(SelectedTask));
		}
		
		/// <summary> Introspects the logical representation of the selected task in the tree. 
		///  The caller has to check for null return value when querying a multi-selection tree view.  
		///<para> This is a SelectedTask property. </para>
		/// </summary>
		internal MapleXp.IBrowseTask SelectedTask
		{	get 
			{	// No selection
				// Every node's Tag must hold an IBrowseTask; any other Tag makes the cast throw.
				if (mControlledTreeView.SelectedNode == null) { return null; }	
				Dbg.ConditionInvalidType(mControlledTreeView.SelectedNode.Tag, typeof(MapleXp.IBrowseTask));
				return (MapleXp.IBrowseTask)mControlledTreeView.SelectedNode.Tag;  
			}
		}	// SelectedTask

		/// <summary> Introspects the ID of the currently selected MapleXp.BrowseTask instance in the task tree.
		/// <para> This is a SelectedTaskId property. </para>
		/// </summary>
		internal TpInt32	SelectedTaskId
		{	get  {	MapleXp.IBrowseTask   ct = SelectedTask; 
						// Gives TpInt32.Null when nothing is selected, and this is what AddTask
						// and EditTask then pass on.
						return ct == null ? TpInt32.Null : ct.TaskId;
					}
		}


		/// <summary>
		/// Sees whether the user has currently selected any node in the task tree.
		/// <para> This is an IsAnythingSelected property </para>
		/// </summary>
		internal bool IsAnythingSelected
		{	get { return mControlledTreeView.SelectedNode != null; }
		}

		/// <summary>
		/// Sees whether the user has currently selected anything in the task tree and if so, is that anything a real task or a "dummy" task?
		/// </summary>
		internal bool IsRegularTaskSelected
		{	get 
			{	MapleXp.IBrowseTask   ct = SelectedTask; 
				// The root node stands for the project itself and does not count as a regular
				// task.
				return ct != null && !ct.IsRootTask; 
			}
		}

		/// <summary>
		/// Expands the tree structure consituting the task hierarchy (project) so that to make a specific node and all its parents visible.
		/// This is done specifically before a new task tree is created and initialized and before any node gets selected.
		/// </summary>
		internal void TrySelectTask(TpInt32 taskId)
		{	if (taskId.IsValid)
			{   TreeNode foundNode = FindTask(taskId);
				// An ID not in the tree leaves the selection unchanged.
				if (foundNode != null)
				{	mControlledTreeView.SelectedNode = foundNode;
				}
			}
		}

		/// <summary>
		/// Populates all tasks for a specific project nodeCollection into the task tree.
		/// </summary>
		internal void PopulateTasks(TpInt32 projectId)
		{	if (projectId.IsNull)
			{   mControlledTreeView.Nodes.Clear();
				bsTaskTree.QueryNull();				// invalidate all tasks from arbitrary (before-closed) project nodeCollection
			}
			else
			{	mControlledTreeView.Nodes.Clear();
				// QueryTasks must run before GetRootTask so the root belongs to the requested
				// project.
				bsTaskTree.QueryTasks(projectId);
				MapleXp.IBrowseTask rootTask = bsTaskTree.GetRootTask();					// retrieves all tasks from database
				// Each project has one root here, unlike the chooser, which lists the roots of all
				// projects.
				TreeNode tn = AddSingleTask(mControlledTreeView.Nodes, rootTask);			// add a root node - sounds like a pleonasm? Well, one can imagine finitely many roots...
				PopulateTasks(tn.Nodes, rootTask.SubTasks);
				// Expanded only once the whole tree is built.
				mControlledTreeView.ExpandAll();
			}
		}	// PopulateTasks



		/// <summary>
		/// Recursion depth equals the depth of the task hierarchy; an empty SubTasks list ends a
		/// branch.
		/// </summary>
		private void PopulateTasks(TreeNodeCollection nodeCollection, MapleXp.IListOfTasks taskList)
		{	foreach (MapleXp.IBrowseTask tsk in taskList)
			{   TreeNode newNode = AddSingleTask(nodeCollection, tsk);
				PopulateTasks(newNode.Nodes, tsk.SubTasks);
			}
		}

			
		// Auxiliary method that actually performs the task
		private TreeNode AddSingleTask(TreeNodeCollection nodeCollection, MapleXp.IBrowseTask task)
		{   TreeNode newNode = nodeCollection.Add(task.Name.Native);
			newNode.Tag = task;  
			// Image 1 marks quick-link tasks, 0 the rest; SetupTaskInfo must use the same indices.
			newNode.SelectedImageIndex = newNode.ImageIndex = task.QuickLink.Native ? 1 : 0;
			return newNode;
		}

		
		/// <summary>
		/// Creates a new task in the database (task tree). Notification is sent through delegates.
		/// </summary>
		internal void AddTask()
		{   Dbg.ConditionNegative(IsAnythingSelected, "There is no task selection");
			FrmCreateTask.CreateOneTask(mControlledForm, SelectedTaskId);
		}	// AddTask


		
		/// <summary>
		/// Modifies a specified task in the database (task tree). Notification is sent through delegates.
		/// </summary>
		internal void EditTask()
		{   Dbg.ConditionNegative(IsAnythingSelected, "There is no task selection");
			FrmTaskInfo.EditOneTask(mControlledForm, SelectedTaskId);
		}	// EditTask

		
		/// <summary>Starts a new task in the database (task tree) and creates a corresponding activity. </summary>
		internal void StartNewTaskQuickly()
		{	Dbg.ConditionNegative(IsAnythingSelected, "Selection of one task was expected");

			OperationQuickTaskStart	op = new OperationQuickTaskStart(SelectedTask);
			// A failed start creates no activity and shows no review. A successful start may still
			// leave AddedActivityId Null, since the task itself decides whether to start an
			// activity.
			INotification result = ApplicationCore.ExecuteOperation(op);

			// We do not start the new activity if the task start has failed. Might not be exactly what the user wants, though.
			if (result.NotSuccessful) return;

			// Show the newly created activity in a dialog form.
			if (op.AddedActivityId.IsNull == false  &&  MapleXp.MapleXpApp.GetApp().SettingsStat.ReviewActivityWhenFromTaskTree)
				{	FrmCreateChangeActivity.StartAsReview(op.AddedActivityId);
            }
		}	// StartNewTaskQuickly

		#region Event Handlers

		/// <summary> Catch a TaskAdded event sent by the business logic.
		/// </summary>
		private void bsTaskTree_TaskAdded(object sender, MapleXp.TaskEventArgs args)
		{   	// Find the parent task in the tree
			MapleXp.IBrowseTask bsTask = args.Task;
            Dbg.ConditionPositive(bsTask.IsRootTask, "Root tasks are not expected to be added");

			// Depth-first search over the whole tree, so the cost grows with the number of nodes.
			TreeNode parentNode = FindTask(bsTask.ParentTaskId);
            Dbg.ConditionNull(parentNode, "Parent task not found");

		 	// Add the new task to the tree
			TreeNode newNode    = new TreeNode();
			SetupTaskInfo(newNode, bsTask);

			parentNode.Nodes.Add(newNode);
			parentNode.Expand();					// if the parent node is closed, open the tree view

			// The added child task should not be selected always (the currently selected task as the parent to which
            // the newly added task belongs, should be selected instead) or else upon the OK button press it would
			// be be selected as a destination for moving session records--this is silly indeed.
		}
		
		private TreeNode FindTask(TpInt32 taskId)
		{   return FindTask(mControlledTreeView.Nodes, taskId); }

		// Auxiliary method to find a specific task in the tree
		private TreeNode FindTask(TreeNodeCollection nodesCollection, TpInt32 taskId)
		{	foreach (TreeNode curNode in nodesCollection)
			{	Dbg.ConditionInvalidType(curNode.Tag, typeof(MapleXp.IBrowseTask));
				// The first match in pre-order wins; task IDs are expected to be unique in the
				// tree.
				if (((MapleXp.IBrowseTask)curNode.Tag).TaskId == taskId)
				{	return curNode;
				}
				else
				{	TreeNode foundNode = FindTask(curNode.Nodes, taskId);		// recursively down on the current node
					if (foundNode != null) return foundNode;
				}
			}
			// Null when the ID is absent; the event handlers check this with Dbg.
			return null;
		}

		/// <summary> Catch TaskDeleted event sent by the business logic.
		/// </summary>
		private void bsTaskTree_TaskDeleted(object sender, MapleXp.TaskEventArgs args)
		{	// Find the deleted task in the tree
			MapleXp.IBrowseTask bsTask = args.Task;

			Dbg.ConditionPositive(bsTask.IsRootTask, "Root tasks are not expected to be deleted");
			TreeNode deletedNode = FindTask(bsTask.TaskId);
			Dbg.ConditionNull(deletedNode, "Task not found");

			// Parent exists because root tasks are excluded above; the node's subtree goes with
			// it.
			deletedNode.Parent.Nodes.Remove(deletedNode);
		}

     	// Auxiliary method to add a new node to the task tree or update its properties.
		private void SetupTaskInfo(TreeNode node, MapleXp.IBrowseTask task)
		{   node.Text		= task.Name.Native;
			node.Tag		= task;
            node.SelectedImageIndex = node.ImageIndex
                                    = task.QuickLink.Native ? 1 : 0;
		}

		/// <summary> Catch TaskModified event sent by the business logic.
		/// </summary>
		private void bsTaskTree_TaskModified(object sender, MapleXp.TaskEventArgs args)
		{	MapleXp.IBrowseTask    bsTask = args.Task;

			// Find the relevant tree node
			TreeNode modNode = FindTask(bsTask.TaskId);
			Dbg.ConditionNull(modNode, "Task not found");

			// Modify the task info accordingly and refresh the node label
			SetupTaskInfo(modNode, bsTask);
		}
	

		/// <summary> Catch a ProjectDeleted event send by the business logic. 
		/// <para> Once a project has been deleted, chances are that our task tree consists of elements that do not exist in the new
		/// favourite project. So, unlike a situation when a project has been selected for the first time, we have to wipe out all 
		/// the old tree elements.</para>
		/// </summary>
		private void bsTaskTree_ProjectDeleted(object sender, EventArgs e)
		{
			mControlledTreeView.Nodes.Clear();
		}
		#endregion

		#region Nested Classes

        /// <summary>
        /// This operation starts the task, selected by this instance of TaskTreeManager, and creates
        /// an activity for that task. The created activity will have some default characteristics!
        /// </summary>
		class OperationQuickTaskStart: FwkOperation
		{	private MapleXp.IBrowseTask	 task;
			/// <summary>
			/// Filled through the out parameter in Execute; before Execute runs it holds the
			/// default value.
			/// </summary>
			private TpInt32              addedActivityId;			// output from task.StartInstantly()

			public TpInt32 AddedActivityId { get { return addedActivityId; } }

			internal OperationQuickTaskStart(MapleXp.IBrowseTask taskToStart)
			{	Dbg.ParameterIsNull(taskToStart, "taskToStart");
				task = taskToStart;
			}
		
			protected override bool ShowWaitCursor
			{	get { return true; }
			}

			/// <summary>
			/// Names the task in the message shown when the start throws.
			/// </summary>
			public override string ExceptionDescription 
			{	get { return MapleXp.MapleXpApp.GetApp().GetFormattedString(MapleXp.AppString.FmtUnhandledExceptionTaskStart, task.Name.Native); }
			}

			public override INotification Execute()
			{   // this function can individually decide whether to start a new activity or not, based upon
				//  the WorkTraits of that task.
				return task.StartInstantly(out addedActivityId);
			}

		}	// nested class
		#endregion

	}
}
