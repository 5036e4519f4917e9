/*
 * Mirrors a shared task tree in a WinForms TreeView for the statistics form. LoadData rebuilds the
 * view from scratch under one virtual top node whose Tag is empty, and each task node carries its
 * task in Tag. After that, the TaskAdded, TaskDeleted and TaskModified events from the shared tree
 * patch single nodes in place, and each handler tells the form to refresh through InvokeSelection.
 * The selection properties turn the selected node back into a task, a project (a root task) or
 * nothing for the virtual node. The delete methods pass the selected item to ApplicationCore as an
 * operation.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Cedar.Data.Types;
using Cedar;

using MapleXp;

namespace Maple
{
    /// <summary>
    /// Keeps the task tree of the statistics window, all projects below one virtual node, in step with the tasks.
    /// </summary>
    public class TaskTreeManagerStat
    {
        FrmStatistics mControlledForm;
        TreeView mControlledTreeView;

        /// <summary>
        /// Shared task source; the constructor subscribes to its add, delete and modify events, and
        /// LoadData queries it.
        /// </summary>
        ITreeOfAllTasks bsTaskTreeGlobal;

        /// <summary>
        /// Top node holding all projects; it is null until the first LoadData, and FindTask and the
        /// TaskAdded handler need it set.
        /// </summary>
        TreeNode virtualNode;

        public TaskTreeManagerStat(FrmStatistics form, TreeView tv, ITreeOfAllTasks ttg)
        {
            mControlledTreeView = tv;
            mControlledForm     = form;

            bsTaskTreeGlobal = ttg;
            bsTaskTreeGlobal.TaskAdded    += bsTaskTreeGlobal_TaskAdded;
            bsTaskTreeGlobal.TaskDeleted  += bsTaskTreeGlobal_TaskDeleted;
            bsTaskTreeGlobal.TaskModified += bsTaskTreeGlobal_TaskModified;

            virtualNode = null;
        }

        #region control over user actions
        /// <summary>
        /// Selects the node under the given client coordinates, so later calls such as DeleteTask
        /// or DeleteProject act on the clicked node; a click on empty space leaves the selection as
        /// it was.
        /// </summary>
        public void OnMouseDown(int px, int py)
        {
            TreeNode n = mControlledTreeView.GetNodeAt(px, py);
            if (n != null)
            { mControlledTreeView.SelectedNode = n; }
        }

        public void DeleteProject()
        {
            // The message passed to Dbg states the precondition that a project (root task) is
            // selected; the project object is then looked up by its id in the shared tree.
            Dbg.ConditionNegative(IsProjectSelected, "A selection of a project expected");
            IBrowseProject prj = bsTaskTreeGlobal.FindProject(SelectedProjectId);

            ApplicationCore.ExecuteOperation( new OperationDeleteProject(prj) );
        }
        public void DeleteTask()
        {
            // Only non-root tasks qualify here; projects go through DeleteProject.
            Dbg.ConditionNegative(IsRegularTaskSelected, "A selection of a regular task expected");
            ApplicationCore.ExecuteOperation(new OperationDeleteTask(SelectedTask));
        }
        #endregion


        #region data and user interface modification
        private void SetupIcon(TreeNode node, IBrowseTask task)       
        {
            // Sets both the normal and the selected image index, so the icon stays the same when
            // the node is selected: 2 when the task's QuickLink is true, 1 otherwise, and 0 when
            // the reference passed is the virtual node itself.
            node.ImageIndex = node.SelectedImageIndex = (task == (object)virtualNode) ? (0) :
                (task.QuickLink.Native ? 2 : 1);
        }

        private TreeNode CreateNode(IBrowseTask task)
        {
            TreeNode node = new TreeNode();
            node.Tag  = task;
            node.Text = task.Name.Native;
            SetupIcon(node, task);
            return node;
        }

        /// <summary>
        /// Depth-first recursion: each task gets a node under the given parent, then its SubTasks
        /// are added under that node, so the whole subtree is copied.
        /// </summary>
        private void InsertTreeNodes(TreeNode node, IListOfTasks taskList)      
        {
            foreach (MapleXp.IBrowseTask t in taskList)
            {
                TreeNode n = CreateNode(t);
                node.Nodes.Add(n);
                InsertTreeNodes(n, t.SubTasks);
            }
        }

        public void LoadData(bool preserveSelection)
        {
            // Reloads the shared tree first, including archived items when the form's
            // ShowArchivals is set.
            bsTaskTreeGlobal.QueryTasks(mControlledForm.ShowArchivals);

            // The previous selection is read before Clear, which would drop it; with
            // preserveSelection false it is Null and the virtual node gets selected.
            TpInt32 prevSelection = (preserveSelection) ? (SelectedTaskId) : (TpInt32.Null);

            mControlledTreeView.Nodes.Clear();

            // The virtual node is labelled with the form's all-tasks text and has no Tag, which is
            // why SelectedTask maps it to null.
            virtualNode = mControlledTreeView.Nodes.Add(mControlledForm.txtAllTasks.ResText);

            InsertTreeNodes(virtualNode, bsTaskTreeGlobal.GetRootTasks());

            TreeNode tgtnode = virtualNode;
            // If the old task is gone from the reloaded tree, FindTask returns null and the
            // selection falls back to the virtual node.
            if (preserveSelection && (prevSelection.IsValid))
            {
                TreeNode node = FindTask(prevSelection);
                if (node != null)
                    tgtnode = node;
            }

            // Expands every ancestor of the target so that it is visible; for a task directly
            // under a project, this expands the project and then the virtual node.
            for(TreeNode n=tgtnode; n.Parent != null; n=n.Parent)
                n.Parent.Expand();
            mControlledTreeView.SelectedNode = tgtnode;
            virtualNode.Expand();
        }
        #endregion


        #region published properties
        public IBrowseTask SelectedTask
        {
            get
            {   TreeNode n = mControlledTreeView.SelectedNode;
                // Returns null both when nothing is selected and when the virtual node is
                // selected; any other node's Tag holds its task.
                return ((n != null) && (n !=(object)virtualNode)) ? ((IBrowseTask)n.Tag) : (null); }
        }

        public bool IsRegularTaskSelected
        {  get 
            {   IBrowseTask t = SelectedTask;
                // A root task stands for a project, so a regular task is any selected task that is
                // not a root.
                return t != null && !t.IsRootTask;}
        }

        public bool IsNotVirtualNodeSelected
        {   get { return (SelectedTask != null); }
        }

        public bool IsProjectSelected
        {   get
            {   IBrowseTask t = SelectedTask;
                return t != null && t.IsRootTask;}
        }

        public TpInt32 SelectedProjectId
        {   get
            {   Dbg.ConditionNegative(IsProjectSelected, "There is no project selected");
                // Valid only while a project is selected; the task object is cast to IRowTask to
                // read its project id.
                return ((IRowTask)SelectedTask).ProjectId;}
        }

        internal TpInt32 SelectedTaskId
        {   get
            {   return ((SelectedTask == null)) ? (TpInt32.Null)
                    : SelectedTask.TaskId; 
            }
        }
        #endregion

        #region search within the tree
        /// <summary>
        /// Find the TreeNode corresponding to the task of the given ID. Cannot return the
        /// virtual task node.
        /// </summary>
        /// <param name="taskId">The task ID; cannot be TpInt32.Null.</param>
        /// <returns>The tree node found or null.</returns>
        private TreeNode FindTask(TpInt32 taskId)
        {
            // Requires a valid id and a loaded tree; the search starts at the virtual node's
            // children, so the virtual node, whose Tag is null, is never cast or returned.
            Dbg.ConditionNegative(taskId.IsValid, "Cannot search for NULL task");
            Dbg.ConditionNull(virtualNode, "Cannot search; no virtual task");
            return FindTask(virtualNode.Nodes, taskId);
        }

        /// <summary>
        /// Find a tree node which corresponds to the specified task id. Search the whole tree
        /// structure, including any sub nodes and any tree levels.
        /// </summary>
        /// <param name="treeNodes">The root node from where to search the task; usually the
        /// virtual task that encompasses all regular tasks.</param>
        /// <param name="taskID">The task to look for.</param>
        /// <returns>The node or null if not found.</returns>
        private TreeNode FindTask(TreeNodeCollection treeNodes, TpInt32 taskID)
        {
            // Pre-order depth-first search: a node is checked before its children, and the first
            // match in tree order is returned.
            foreach (TreeNode node in treeNodes)
            {
                if (((IRowTask)node.Tag).TaskId == taskID)
                    return node;
                else
                {   TreeNode childNode = FindTask(node.Nodes, taskID);
                    if (childNode != null) return childNode;
                }
            }
            return null;
        }
        #endregion

        #region event handlers
        void bsTaskTreeGlobal_TaskAdded(object sender, TaskEventArgs args)
        {
            IBrowseTask task = args.Task;
            // A root task goes straight under the virtual node with its whole subtree; any other
            // task goes under its parent task's node, and only its own node is created here.
            if (task.IsRootTask)
            {   Dbg.ConditionNegative(virtualNode != null, "Virtual node does not exist");
                TreeNode node = CreateNode(task);
                virtualNode.Nodes.Add(node);
                InsertTreeNodes(node, task.SubTasks);
            }
            else
            {   TreeNode parentTaskNode = FindTask(task.ParentTaskId);
                Dbg.ConditionNull(parentTaskNode, "Parent task not found");
                parentTaskNode.Nodes.Add(CreateNode(task));
            }
            // Lets the form react to the changed tree, as the other two handlers also do.
            mControlledForm.InvokeSelection();
        }
        void bsTaskTreeGlobal_TaskDeleted(object sender, TaskEventArgs args)
        {
            IBrowseTask task = args.Task;
            TreeNode taskNode = FindTask(task.TaskId);
            Dbg.ConditionNull(taskNode, "Task not found");
            // Parent is not null here, because FindTask does not return the virtual node and every
            // other node sits below it; removing the node also removes its children from the view.
            taskNode.Parent.Nodes.Remove(taskNode);
            mControlledForm.InvokeSelection();
        }
        void bsTaskTreeGlobal_TaskModified(object sender, TaskEventArgs args)
        {
            IBrowseTask task = args.Task;
            TreeNode taskNode = FindTask(task.TaskId);
            Dbg.ConditionNull(taskNode, "Task not found");
            // Updates the node in place, so its children and expansion stay as they were; the Tag
            // is replaced with the task object carried by the event.
            taskNode.Text = task.Name.Native;
            taskNode.Tag = task;
            SetupIcon(taskNode, task);
            mControlledForm.InvokeSelection();
        }
        #endregion

        #region public interface
        /// <summary>
        /// Select the given task, or the virtual node if a NULL is supplied.
        /// </summary>
        /// <param name="taskId">The task to select or TpInt32.Null for virtual node.</param>
        /// <returns>true if ok, false if the requested task is not in the tree.</returns>
        public bool SelectTask(TpInt32 taskId)
        {
            // A Null id selects the virtual node; an id not found in the tree returns false and
            // leaves the selection unchanged.
            TreeNode node = (taskId.IsValid) ? (FindTask(taskId)) : (virtualNode);
            if (node != null)
            {   mControlledTreeView.SelectedNode = node;
                return true;}
            else return false;
        }

        #endregion

    }
}
