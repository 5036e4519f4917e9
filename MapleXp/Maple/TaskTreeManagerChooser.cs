using System.Windows.Forms;
using Cedar;
using Cedar.Data.Types;

namespace Maple
{
	/// <summary> Initializes a task chooser tree control, chooses the corresponding task and creates an object of type MapleXp.IChosenTask
	/// upon the user's demand.
	///<par> The class is applical for static task selection in a dialog box, unlike its counter-part used when the task is to be selected dynamically.
	///</par>
	/// </summary>
	/// <remarks> In difference from TaskTreeManager class, this class is responsible for tasks hierarchy as a whole, including 
	/// dummy nodes a sessions which constitute the links in the hierarchy, but must reside entirely outside the scope of editable tree nodes.
	/// </remarks>
	public class TaskTreeManagerChooser
	{	System.Windows.Forms.TreeView      mControlledTreeView;
		/// <summary>
		/// Null until LoadData. Before LoadData the tree is empty, so GetChosenTask returns null
		/// without touching it.
		/// </summary>
		MapleXp.IxBusiness					mBusiness;

		/// <summary>
		/// Constructs a new task tree manager for use by a specific tree view control.
		/// </summary>
		public TaskTreeManagerChooser(System.Windows.Forms.TreeView tv)
		{   mBusiness = null;
   			mControlledTreeView = tv;
		}

        /// <summary> Setup an explicit icon for that node, which reflects some special attributes of that task. </summary>
		private void SetupIcon(System.Windows.Forms.TreeNode node, MapleXp.IBrowseTask task)
        {   node.ImageIndex = node.SelectedImageIndex = task.QuickLink.Native ? 2 : 1;    // ignore sessions - there are always 1!
        }
		
		private TreeNode CreateNode(MapleXp.IBrowseTask task)
		{	TreeNode node = new TreeNode();  
			node.Tag = task;
			node.Text = task.Name.Native;  
			SetupIcon(node, task);
			return node;
		}

        // does not insert the root nodes!
		private void InsertTreeNodes(TreeNodeCollection nodeCollection, MapleXp.IListOfTasks taskList)
		{	foreach (MapleXp.IBrowseTask tsk in taskList)
			{   TreeNode newNode = CreateNode(tsk);
				nodeCollection.Add(newNode);
				InsertTreeNodes(newNode.Nodes, tsk.SubTasks);
			}
		}	// InsertTreeNodes

		/// <summary>Creates the tree (in the parent form) and selects the specific task for default.
		/// </summary>
		public void LoadData(TpInt32 taskId)
		{	mBusiness = MapleXp.MapleXpApp.GetApp().Business;

			// Nodes keep IBrowseTask objects from allTasks after it is disposed; GetChosenTask
			// reads only TaskId from them and asks mBusiness for a new instance.
			using (MapleXp.ITreeOfAllTasks   allTasks = mBusiness.GetInstanceOfAllTaskTree())
			{
				try
				{   mControlledTreeView.BeginUpdate();
					allTasks.QueryTasks(true);
					// All projects are loaded, so the tree has several roots.
					InsertTreeNodes(mControlledTreeView.Nodes, allTasks.GetRootTasks());
					mControlledTreeView.ExpandAll();
				}
				finally
				{   mControlledTreeView.EndUpdate();
				}
			}	// is disposed of here!

			// An invalid ID leaves nothing selected, which keeps OK disabled in TaskChooser.
			if (taskId.IsValid)
			{	TreeNode node = FindTask(taskId);
				Dbg.ConditionNegative(node != null, "Task not found in the hierarchy");
				mControlledTreeView.SelectedNode = node;		// a task not found (deleted meanwhile) leaves nothing selected
				if (node != null) node.EnsureVisible();		// show the selected task from a deep subtree structure right away.
			}
			else
			{	mControlledTreeView.SelectedNode = null;
			}
		}	// LoadData

		/// <summary> This class turns to be clumsy if ID is not an embedded property of a task.
		/// </summary>
		private TreeNode FindTask(TpInt32 taskId)
		{	Dbg.ConditionNegative(taskId.IsValid, "Cannot search for NULL task");
			return FindTask(mControlledTreeView.Nodes, taskId);
		}

		private TreeNode FindTask(TreeNodeCollection treeNodes, TpInt32 taskID)
		{	foreach (TreeNode node in treeNodes)
			{
				// The cast has no type check; every node here is built by CreateNode with an
				// IBrowseTask tag.
				if (((MapleXp.IBrowseTask)node.Tag).TaskId == taskID)
				{	return node;
				}
				else
				{	TreeNode foundNode = FindTask(node.Nodes, taskID);		// recursively down on the current node
					if (foundNode != null) return foundNode;
				}
			}
			return null;
		}	// FindTask

		/// <summary>
		/// Return a task (implementation of a predefined interface) corresponding to currently chosen node or null if no selection exists.
		/// </summary>
		internal MapleXp.IChosenTask GetChosenTask()
		{	TreeNode tn = mControlledTreeView.SelectedNode;
			if (tn != null)
			{	MapleXp.IBrowseTask bst = (MapleXp.IBrowseTask)tn.Tag;
				// Returns a chosen-task object built by ID, not the node's own task object.
				return mBusiness.GetInstanceOfChosenTask(bst.TaskId);
			}
			return null;
		}	// GetChosenTask

	}
}
