/*
 * Tests the business layer end to end against a fresh database. Each test instance copies the
 * bundled empty database to its own temp file and opens it through the factory. A TestLoopback
 * answers the confirmation questions and records each one asked. The fixture keeps a live project
 * list and an all-task tree whose Added handlers capture the newest project and task, so the
 * helpers can create data and return the new IDs. Dispose closes the business layer and deletes
 * the copy.
 */
namespace MapleXp.Tests
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using Cedar;
	using Cedar.Data.Types;
	using Xunit;

	/// <summary>Answers the business layer's questions as told and records them.</summary>
	class TestLoopback : IxBusinessLoopback
	{
		/// <summary>
		/// Returned for every yes/no confirmation; tests set it to false to make the business layer
		/// cancel the operation.
		/// </summary>
		public bool Answer = true;
		/// <summary>
		/// Returned only when closing with the Ask running-task policy.
		/// </summary>
		public PolicyRunningTask RunningAnswer = PolicyRunningTask.StopAndLog;
		/// <summary>
		/// Questions in the order they were asked; tests compare whole sequences, e.g. "project
		/// Used True".
		/// </summary>
		public List<string> Asked = new List<string>();

		/// <summary>
		/// Every confirmation except AskRunningTask goes through here, so each one is recorded
		/// before the answer is returned.
		/// </summary>
		bool Ask(string question) { Asked.Add(question); return Answer; }
		/// <summary>
		/// Gives the code's name followed by a placeholder, so messages come back as e.g.
		/// "ProjectDuplicateName:ALPHA" and tests can assert the code and its argument.
		/// </summary>
		public string GetString(BusinessMessageCode code) { return code + ":{0}"; }
		/// <summary>
		/// The used flag is part of the text, so tests can tell whether the project had activities.
		/// </summary>
		public bool ConfirmDeleteProject(string name, bool used) { return Ask("project " + name + " " + used); }
		public bool ConfirmDeleteTask(string name, bool used) { return Ask("task " + name + " " + used); }
		public bool ConfirmDeleteActivity(string task, DateTime start) { return Ask("activity " + task); }
		public bool ConfirmCancelJob(string task) { return Ask("cancel " + task); }
		public bool ConfirmAbandonShortActivity(string task, TimeSpan d) { return Ask("short " + task); }
		public PolicyRunningTask AskRunningTask(string project, string task) { Asked.Add("running " + task); return RunningAnswer; }
	}

	/// <summary>The business layer through its factory, on a copy of the bundled empty database.</summary>
	public class BusinessTests : IDisposable
	{
		/// <summary>
		/// Fixed base date, so the day-range filters and statistics in the tests are deterministic.
		/// </summary>
		static readonly DateTime Day = new DateTime(2024, 3, 4);
		/// <summary>
		/// xUnit builds a new instance for every test, so each test gets its own database file.
		/// </summary>
		readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mdb");
		readonly TestLoopback loop = new TestLoopback();
		readonly IxBusiness bs;
		readonly IListOfProjects projects;
		readonly ITreeOfAllTasks allTasks;
		/// <summary>
		/// Both fields are set by the Added handlers and hold the most recently added project or
		/// task.
		/// </summary>
		IBrowseProject lastProject;
		IBrowseTask lastTask;

		public BusinessTests()
		{
			using (Stream s = DbResource.GetDbResource())
			using (FileStream f = File.Create(path))
				s.CopyTo(f);
			bs = VxBusinessFactory.CreateInstance(loop);
			// The database must be open before any list or tree instance is created from bs.
			Assert.True(bs.OpenMsAccess(path).Successful);
			projects = bs.GetInstanceOfProjectList();
			projects.QueryProjects(true);
			// Project() reads this field right after Create, so it relies on the event being
			// raised during Create.
			projects.ProjectAdded += (s, a) => lastProject = a.Project;
			allTasks = bs.GetInstanceOfAllTaskTree();
			allTasks.QueryTasks(true);
			// Creating a project also adds its root task here, which is why lastTask names the
			// project right after Project() returns.
			allTasks.TaskAdded += (s, a) => lastTask = a.Task;
		}

		public void Dispose()
		{
			// Disposed before the file is deleted, so the business layer has let go of the
			// database first.
			bs.Dispose();
			File.Delete(path);
		}

		/// <summary>
		/// Returns the ID captured by the ProjectAdded handler; a failed Create stops the test at
		/// the assert.
		/// </summary>
		TpInt32 Project(string name)
		{
			INewProject p = bs.GetInstanceOfNewProject();
			p.Name = name;
			Assert.True(p.Create().Successful);
			return lastProject.ProjectId;
		}

		/// <summary>
		/// The tree is disposed on return, but the tests still call Delete and SubTasks on the task
		/// it returns.
		/// </summary>
		IBrowseTask Root(TpInt32 projectId)
		{
			using (ITreeOfTasks tree = bs.GetInstanceOfTaskTree())
			{
				tree.QueryTasks(projectId);
				return tree.GetRootTask();
			}
		}

		/// <summary>
		/// Returns the notification unchecked, so tests can assert failure messages.
		/// </summary>
		INotification NewTask(TpInt32 parentId, string name, bool quick = false)
		{
			INewTask t = bs.GetInstanceOfNewTask(parentId);
			t.Name = name;
			t.QuickLink = quick;
			return t.Create();
		}

		TpInt32 Task(TpInt32 parentId, string name, bool quick = false)
		{
			Assert.True(NewTask(parentId, name, quick).Successful);
			return lastTask.TaskId;
		}

		/// <summary>
		/// Fractional minutes are allowed; 1000 / 60.0 gives exactly 1000 seconds.
		/// </summary>
		void Activity(TpInt32 taskId, DateTime start, double minutes)
		{
			INewActivity a = bs.GetInstanceOfNewActivity(taskId);
			a.StartedOn = start;
			a.FinishedOn = start.AddMinutes(minutes);
			a.Description = "work";
			Assert.True(a.Create().Successful);
		}

		/// <summary>
		/// A null project ID counts the activities of all projects.
		/// </summary>
		int ActivityCount(TpInt32 projectId)
		{
			using (IListOfActivities list = bs.GetInstanceOfActivityList())
			{
				list.ProjectId = projectId;
				list.QueryActivities();
				return list.RecordCount;
			}
		}

		[Fact]
		public void OpenRefusesSecondAndBadFilesCloseIsIdempotent()
		{
			Assert.Equal(path, bs.Name);
			INotification second = bs.OpenMsAccess(path);
			Assert.True(second.NotSuccessful);
			Assert.Equal("DbIsAlreadyOpen:" + path, second.Message);

			// The handlers are attached after the constructor opened the database, so opened
			// counts only the reopen at the end.
			int opened = 0, closed = 0;
			bs.BusinessOpened += (s, e) => opened++;
			bs.BusinessClosed += (s, e) => closed++;
			bs.Close(false);
			bs.Close(false);
			Assert.False(bs.IsOpen);
			Assert.Equal(1, closed);

			string junk = path + ".txt";
			// Not a database at all, so the open fails with DbCannotOpen.
			File.WriteAllText(junk, new string('x', 4096));
			INotification bad = bs.OpenMsAccess(junk);
			File.Delete(junk);
			Assert.Equal("DbCannotOpen:" + junk, bad.Message);
			Assert.True(bs.OpenMsAccess(path + ".missing").NotSuccessful);
			Assert.False(bs.IsOpen);
			Assert.True(bs.OpenMsAccess(path).Successful);
			Assert.Equal(1, opened);
		}

		/// <summary>
		/// Names are unique regardless of case. A project and its root task rename each other, and
		/// an archived project drops out of a list queried with false.
		/// </summary>
		[Fact]
		public void ProjectsAreUniqueAndKeepTheirRootTaskInStep()
		{
			var other = bs.GetInstanceOfProjectList();
			other.QueryProjects(false);
			var changed = new List<string>();
			other.ProjectChanged += (s, a) => changed.Add(a.Project.Name.Native);
			allTasks.TaskModified += (s, a) => changed.Add("root " + a.Task.Name.Native);

			TpInt32 id = Project("Alpha");
			Assert.Equal("Alpha", lastTask.Name.Native);
			Assert.True(lastTask.IsRootTask);
			Assert.False(lastProject.Archival.Native);
			Assert.True(lastProject.Created.IsValid);
			INewProject dup = bs.GetInstanceOfNewProject();
			dup.Name = "ALPHA";
			Assert.Equal("ProjectDuplicateName:ALPHA", dup.Create().Message);

			IModifyProject m = bs.GetInstanceOfModifyProject(id);
			m.Name = "Beta";
			m.Archival = true;
			Assert.True(m.Save().Successful);
			// The project's change event comes before the root task's modified event.
			Assert.Equal(new[] { "Beta", "root Beta" }, changed);
			Assert.Equal("Beta", Root(id).Name.Native);
			other.QueryProjects(false);
			// The only project is now archival, so the list queried with false is empty.
			Assert.Empty(other);

			IModifyTask root = bs.GetInstanceOfModifyTask(Root(id).TaskId);
			root.Name = "Gamma";
			Assert.True(root.Save().Successful);
			Assert.Equal("Gamma", bs.GetInstanceOfModifyProject(id).Name.Native);
			other.Dispose();
		}

		[Fact]
		public void TasksAreUniqueAmongSiblingsRootAndRunningTasksStay()
		{
			TpInt32 prj = Project("P");
			TpInt32 root = Root(prj).TaskId;
			ITreeOfTasks tree = bs.GetInstanceOfTaskTree();
			tree.QueryTasks(prj);
			var events = new List<string>();
			tree.TaskAdded += (s, a) => events.Add("add " + a.Task.Name.Native);
			tree.TaskDeleted += (s, a) => events.Add("del " + a.Task.Name.Native);

			TpInt32 a1 = Task(root, "A");
			TpInt32 b1 = Task(a1, "B");
			// The check ignores case and applies among siblings only: "a" clashes with "A" under
			// the root, but "A" is allowed under A.
			Assert.Equal("TaskDuplicateName:a", NewTask(root, "a").Message);
			Assert.True(NewTask(a1, "A").Successful);
			// A task in another project raises no event in P's tree, so the list keeps three
			// entries.
			Task(Root(Project("Q")).TaskId, "Other");
			Assert.Equal(new[] { "add A", "add B", "add A" }, events);

			Assert.Equal("CannotDeleteRootTask:P", Root(prj).Delete().Message);
			TpInt32 none;
			// While B runs, its ancestors A and P cannot be deleted.
			bs.JobStart(b1, TpString.Null, TpString.Null, out none);
			IBrowseTask taskA = Root(prj).SubTasks[0];
			Assert.Equal("CannotDeleteTaskTaskIsRunning:A", taskA.Delete().Message);
			Assert.Equal("CannotDeleteProjectTaskIsRunning:P", lastProjectOf(prj).Delete().Message);

			bs.JobStop(TpString.Null, out none);
			// With AlwaysDelete no question is asked. Deleting A removes B with it, leaves no
			// activities, and the job pad no longer holds an active task.
			bs.VxSettings.PolicyTaskDelete = PolicyTaskDelete.AlwaysDelete;
			Assert.True(taskA.Delete().Successful);
			Assert.Equal("del A", events[events.Count - 1]);
			Assert.Equal(0, Root(prj).SubTasks.Count);
			Assert.Equal(0, ActivityCount(prj));
			using (IJobPad pad = bs.GetInstanceOfJobPad())
			{
				pad.Query();
				Assert.Null(pad.ActiveTask);
			}
			tree.Dispose();
		}

		/// <summary>
		/// Looks the project up in the fixture's live list and returns null when it is not there.
		/// </summary>
		IBrowseProject lastProjectOf(TpInt32 id)
		{
			foreach (IBrowseProject p in projects)
				if (p.ProjectId == id)
					return p;
			return null;
		}

		[Fact]
		public void DeletionPoliciesAskTheUser()
		{
			IxBusinessSettings cfg = bs.VxSettings;
			TpInt32 p1 = Project("Used"), p2 = Project("Empty"), p3 = Project("Silent");
			Activity(Root(p1).TaskId, Day, 10);
			Activity(Root(p3).TaskId, Day, 10);

			loop.Answer = false;
			// Under the starting policy the user is asked for a project with activities, and the
			// false answer cancels the delete.
			Assert.Equal(NotificationType.OperationCanceled, lastProjectOf(p1).Delete().NotificationType);
			Assert.Equal("project Used True", loop.Asked[0]);
			cfg.PolicyProjectDelete = PolicyProjectDelete.AskIfActivities;
			// AskIfActivities deletes a project without activities without asking.
			Assert.True(lastProjectOf(p2).Delete().Successful);
			cfg.PolicyProjectDelete = PolicyProjectDelete.AlwaysDelete;
			Assert.True(lastProjectOf(p3).Delete().Successful);
			Assert.Single(loop.Asked);
			// After AlwaysDelete the project and its activities are gone without a question, and
			// no modify instance is returned for its ID.
			Assert.Null(bs.GetInstanceOfModifyProject(p3));
			Assert.Equal(0, ActivityCount(p3));

			TpInt32 root = Root(p1).TaskId;
			TpInt32 used = Task(root, "T1"), idle = Task(root, "T2");
			Activity(used, Day, 5);
			// T1 has activities, so the task policy asks, and the false answer refuses the delete.
			Assert.True(Root(p1).SubTasks[0].Delete().NotSuccessful);
			cfg.PolicyTaskDelete = PolicyTaskDelete.AskIfActivities;
			// T2 has no activities, so AskIfActivities deletes it without asking.
			Assert.True(Root(p1).SubTasks[1].Delete().Successful);
			Assert.Equal(new[] { "project Used True", "task T1 True" }, loop.Asked);

			using (IListOfActivities list = bs.GetInstanceOfActivityList())
			{
				// Two activities remain (Used's root and T1), so the refused round adds two
				// questions, bringing the total to four.
				list.QueryActivities();
				foreach (IBrowseActivity a in list)
					Assert.True(a.Delete().NotSuccessful);
				cfg.PolicyActivityDelete = PolicyActivityDelete.AlwaysDelete;
				foreach (IBrowseActivity a in list)
					Assert.True(a.Delete().Successful);
				Assert.Equal(0, list.RecordCount);
			}
			Assert.Equal(4, loop.Asked.Count);
		}

		[Fact]
		public void JobStartStopRestartCancelAndDescription()
		{
			TpInt32 prj = Project("P");
			TpInt32 a = Task(Root(prj).TaskId, "A"), b = Task(Root(prj).TaskId, "B");
			IJobPad pad = bs.GetInstanceOfJobPad();
			pad.Query();
			int changed = 0;
			pad.Changed += (s, e) => changed++;
			TpInt32 id;

			// No job was running, so nothing is logged and the ID comes back null.
			Assert.True(bs.JobStart(a, TpString.Null, "first", out id).Successful);
			Assert.True(id.IsNull);
			Assert.True(pad.IsRunning);
			Assert.Equal("A", pad.ActiveTask.TaskName.Native);
			Assert.Equal("P", pad.ActiveTask.ProjectName.Native);
			// Switching tasks logs A's session with the stop description "done A" and returns its
			// ID; "second" becomes the description of the new job on B.
			Assert.True(bs.JobStart(b, "done A", "second", out id).Successful);
			Assert.Equal("done A", bs.GetInstanceOfModifyActivity(id).Description.Native);
			Assert.Equal("A", bs.GetInstanceOfModifyActivity(id).TaskName.Native);

			Assert.True(bs.JobStop(TpString.Null, out id).Successful);
			Assert.Equal("second", bs.GetInstanceOfModifyActivity(id).Description.Native);
			Assert.False(pad.IsRunning);
			Assert.Equal("B", pad.ActiveTask.TaskName.Native);
			// Stopping when nothing runs succeeds but logs nothing.
			Assert.True(bs.JobStop(TpString.Null, out id).Successful);
			Assert.True(id.IsNull);

			// Restart resumes the last task, B, which the pad still shows after the stop.
			Assert.True(bs.JobRestart(TpString.Null).Successful);
			Assert.True(pad.IsRunning);
			bs.JobChangeDescription("third");
			Assert.Equal("third", pad.ActiveTask.Description.Native);
			bs.VxSettings.PolicyCancelJob = PolicyCancelJob.AskBeforeCancel;
			loop.Answer = false;
			// A refused cancel leaves the job running. The accepted cancel logs nothing, so only
			// A's and B's sessions are counted.
			Assert.Equal(NotificationType.OperationCanceled, bs.JobCancel().NotificationType);
			Assert.True(pad.IsRunning);
			loop.Answer = true;
			Assert.True(bs.JobCancel().Successful);
			Assert.False(pad.IsRunning);
			Assert.Equal(2, ActivityCount(TpInt32.Null));

			IBrowseTask taskA = Root(prj).SubTasks[0];
			// A task started instantly has an empty description.
			Assert.True(taskA.StartInstantly(out id).Successful);
			Assert.True(id.IsNull);
			Assert.Equal("A", pad.ActiveTask.TaskName.Native);
			Assert.Equal("", pad.ActiveTask.Description.Native);
			Assert.Equal(7, changed);

			// An edit of another task leaves the job alone; a rename of the running task changes it.
			IModifyTask other = bs.GetInstanceOfModifyTask(b);
			other.Description = "elsewhere";
			Assert.True(other.Save().Successful);
			// Saving a task other than the running one raises no Changed event.
			Assert.Equal(7, changed);
			IModifyTask running = bs.GetInstanceOfModifyTask(a);
			running.Name = "A2";
			Assert.True(running.Save().Successful);
			Assert.Equal(8, changed);
			Assert.Equal("A2", pad.ActiveTask.TaskName.Native);
			pad.Dispose();
		}

		[Fact]
		public void ShortActivitiesAreLoggedDroppedOrAsked()
		{
			TpInt32 a = Task(Root(Project("P")).TaskId, "A");
			IxBusinessSettings cfg = bs.VxSettings;
			// A start followed at once by a stop is always shorter than this threshold.
			cfg.ShortActivityThreshold = 60;
			TpInt32 id;
			// Returns the ID that JobStop gives, which is null when the session was discarded.
			Func<TpInt32> runAndStop = () => { bs.JobStart(a, TpString.Null, TpString.Null, out id); bs.JobStop(TpString.Null, out id); return id; };

			// Under the starting policy short sessions are still logged.
			Assert.True(runAndStop().IsValid);
			cfg.PolicyShortActivity = PolicyShortActivity.AlwaysDiscard;
			Assert.True(runAndStop().IsNull);
			cfg.PolicyShortActivity = PolicyShortActivity.AskBeforeDiscarding;
			// Answer is true, so the asked question discards the session.
			Assert.True(runAndStop().IsNull);
			loop.Answer = false;
			Assert.True(runAndStop().IsValid);
			Assert.Equal(new[] { "short A", "short A" }, loop.Asked);
			cfg.PolicyShortActivity = PolicyShortActivity.AlwaysDiscard;
			// With a zero threshold no session counts as short, so even AlwaysDiscard keeps it.
			cfg.ShortActivityThreshold = 0;
			Assert.True(runAndStop().IsValid);
		}

		[Fact]
		public void ClosingAppliesTheRunningTaskPolicyWhenAsked()
		{
			TpInt32 prj = Project("P");
			TpInt32 a = Task(Root(prj).TaskId, "A");
			IxBusinessSettings cfg = bs.VxSettings;
			TpInt32 id;
			// Sets the policy, starts A, closes with or without applying the policy, reopens the
			// same file and reports whether a job is still running.
			Func<PolicyRunningTask, bool, bool> close = (policy, apply) =>
			{
				cfg.PolicyRunningTask = policy;
				bs.JobStart(a, TpString.Null, TpString.Null, out id);
				bs.Close(apply);
				bs.OpenMsAccess(path);
				using (IJobPad pad = bs.GetInstanceOfJobPad()) { pad.Query(); return pad.IsRunning; }
			};

			Assert.True(close(PolicyRunningTask.AlwaysRunToCompletion, true));
			// With apply false the policy is skipped and the job survives the close.
			Assert.True(close(PolicyRunningTask.StopAndLog, false));
			Assert.False(close(PolicyRunningTask.StopAndLog, true));
			Assert.Equal(3, ActivityCount(prj));
			loop.RunningAnswer = PolicyRunningTask.CancelJob;
			// The Ask policy is the only one that consults the loopback; its CancelJob answer
			// stops the job without logging, so the count stays at 3.
			Assert.False(close(PolicyRunningTask.Ask, true));
			Assert.Equal(new[] { "running A" }, loop.Asked);
			Assert.Equal(3, ActivityCount(prj));
		}

		[Fact]
		public void QuickTasksListFollowsQuickLinksAndStartTheTask()
		{
			TpInt32 root = Root(Project("P")).TaskId;
			Task(root, "Plain");
			TpInt32 q = Task(root, "Quick", true);
			IListOfQuickTasks quick = bs.GetInstanceOfQuickTasksList();
			quick.Query();
			int refreshed = 0;
			quick.Refresh += (s, e) => refreshed++;
			// Only tasks marked QuickLink are listed.
			Assert.Equal(1, quick.RecordCount);

			// SubTasks[0] is Plain; lastProject is P, the only project created.
			IModifyTask plain = bs.GetInstanceOfModifyTask(Root(lastProject.ProjectId).SubTasks[0].TaskId);
			plain.QuickLink = true;
			plain.Save();
			// Saving a QuickLink change refreshes the quick list once.
			Assert.Equal(1, refreshed);
			var names = new List<string>();
			foreach (IBrowseQuickTask t in quick)
				names.Add(t.ToString());
			// Each entry shows as project name, dash, task name.
			Assert.Equal(new[] { "P - Plain", "P - Quick" }, names);

			TpInt32 id;
			foreach (IBrowseQuickTask t in quick)
				if (t.TaskId == q)
					Assert.True(t.StartTask(out id).Successful);
			using (IJobPad pad = bs.GetInstanceOfJobPad())
			{
				pad.Query();
				Assert.Equal(q, pad.ActiveTask.TaskId);
			}
			quick.Dispose();
		}

		/// <summary>
		/// Local counts a task's own activities and global also counts its subtasks. For A: local
		/// is 1 session of 10 minutes; global is 10 + 20 + 30 = 60 minutes over 3 sessions. The
		/// root's 60 minutes is outside A.
		/// </summary>
		[Fact]
		public void StatisticsCountOwnAndSubtaskWorkInARangeWithQuantum()
		{
			TpInt32 prj = Project("P");
			TpInt32 root = Root(prj).TaskId;
			TpInt32 a = Task(root, "A"), sub = Task(a, "A1");
			Activity(a, Day.AddHours(10), 10);
			Activity(sub, Day.AddHours(11), 20);
			Activity(sub, Day.AddDays(1).AddHours(23).AddMinutes(50), 30);
			Activity(root, Day.AddDays(4), 60);

			IStatistics st = bs.GetInstanceOfStatistics(false);
			int refreshed = 0;
			st.Refresh += (s, e) => refreshed++;
			st.TaskId = a;
			st.QueryStatistics();
			Statistics r = st.Statistics;
			Assert.Equal(new object[] { 1, 10.0, 3, 60.0 }, new object[] { r.StatSessionsLocal, r.StatDurationLocal.TotalMinutes, r.StatSessionsGlobal, r.StatDurationGlobal.TotalMinutes });
			Assert.Equal("P", st.Project.Name.Native);
			Assert.Equal("A", st.Task.Name.Native);

			// Only the session starting at 23:50 on the following day falls in range, and it is
			// counted as 10 minutes, up to the end of that day.
			st.DateFrom = Day.AddDays(1);
			st.DateTo = Day.AddDays(1);
			Assert.Equal(1, st.Statistics.StatSessionsGlobal);
			Assert.Equal(10.0, st.Statistics.StatDurationGlobal.TotalMinutes);

			st.DateFrom = TpDateTime.Null;
			st.DateTo = TpDateTime.Null;
			bs.VxSettings.PolicyQuantumFormula = PolicyQuantumFormula.RoundUp;
			bs.VxSettings.PolicyTimeQuantum = PolicyTimeQuantum._15Min;
			st.HonorQuantum = true;
			// Rounding each session up to 15 minutes: local 10 → 15; global 15 + 30 + 30 = 75.
			Assert.Equal(15.0, st.Statistics.StatDurationLocal.TotalMinutes);
			Assert.Equal(75.0, st.Statistics.StatDurationGlobal.TotalMinutes);

			// A null task ID covers the whole database: no own sessions and four in total. The
			// task name comes from the loopback's string for the virtual project.
			st.TaskId = TpInt32.Null;
			Assert.Equal(0, st.Statistics.StatSessionsLocal);
			Assert.Equal(4, st.Statistics.StatSessionsGlobal);
			Assert.Equal("MsgVirtProjName:{0}", st.Task.Name.Native);
			Activity(sub, Day, 1);
			// A new activity updates the statistics without another query.
			Assert.Equal(5, st.Statistics.StatSessionsGlobal);
			Assert.Equal(9, refreshed);
			((IDisposable)st).Dispose();
		}

		[Fact]
		public void ActivityListFiltersByProjectAndDaysAndRoundsToTheQuantum()
		{
			TpInt32 p = Project("P"), q = Project("Q");
			Activity(Root(p).TaskId, Day.AddHours(9), 1000 / 60.0);
			Activity(Root(p).TaskId, Day.AddDays(1), 5);
			Activity(Root(q).TaskId, Day, 5);
			IListOfActivities list = bs.GetInstanceOfActivityList();
			int refreshed = 0;
			list.Refresh += (s, e) => refreshed++;
			list.ProjectId = p;
			list.DateFrom = Day;
			list.DateTo = Day;
			list.QueryActivities();
			// The initial query raises no Refresh.
			Assert.Equal(0, refreshed);
			Assert.Equal(1, list.RecordCount);

			IBrowseActivity first = null;
			foreach (IBrowseActivity a in list)
				first = a;
			Assert.Equal("P", first.ProjectName.Native);
			IxBusinessSettings cfg = bs.VxSettings;
			cfg.PolicyTimeQuantum = PolicyTimeQuantum._15Min;
			var seconds = new List<double>();
			foreach (PolicyQuantumFormula f in new[] { PolicyQuantumFormula.RoundDown, PolicyQuantumFormula.RoundMath, PolicyQuantumFormula.RoundUp, PolicyQuantumFormula.AlwaysInstantaneousUpdate })
			{
				cfg.PolicyQuantumFormula = f;
				seconds.Add(Math.Round(first.DurationQuant.TotalSeconds));
			}
			// 1000 seconds with a 900-second quantum: down gives 900, math gives 900, up gives
			// 1800, and instantaneous keeps 1000.
			Assert.Equal(new[] { 900.0, 900.0, 1800.0, 1000.0 }, seconds);

			refreshed = 0;
			// Between Lock and Unlock the two filter changes raise only one Refresh.
			list.Lock();
			list.DateTo = Day.AddDays(1);
			list.ProjectId = TpInt32.Null;
			list.Unlock();
			Assert.Equal(1, refreshed);
			Assert.Equal(3, list.RecordCount);
			Activity(Root(q).TaskId, Day.AddDays(1), 5);
			// A new matching activity joins the list without another query.
			Assert.Equal(4, list.RecordCount);
			list.Dispose();
		}

		[Fact]
		public void ActivityCanMoveToAChosenTask()
		{
			TpInt32 root = Root(Project("P")).TaskId;
			TpInt32 other = Task(Root(Project("Q")).TaskId, "Other");
			Activity(root, Day, 5);
			TpInt32 id;
			// This start and stop produce the activity that is moved; the earlier activity stays
			// in P.
			bs.JobStart(root, TpString.Null, "x", out id);
			bs.JobStop(TpString.Null, out id);

			IChosenTask chosen = bs.GetInstanceOfChosenTask(other);
			Assert.Equal("Q", chosen.ProjectName.Native);
			IModifyActivity m = bs.GetInstanceOfModifyActivity(id);
			m.ChangeTask(chosen);
			m.Description = "moved";
			Assert.True(m.Save().Successful);
			Assert.Equal("Other", bs.GetInstanceOfModifyActivity(id).TaskName.Native);
			// After the move, Q holds exactly the moved activity.
			Assert.Equal(1, ActivityCount(chosen.ProjectId));
		}

		[Fact]
		public void ExportListsSelectedProjectsAndTasksWithPaths()
		{
			TpInt32 p = Project("P"), q = Project("Q");
			TpInt32 a = Task(Root(p).TaskId, "A"), a1 = Task(a, "A1");
			Task(Root(p).TaskId, "B");
			IModifyProject m = bs.GetInstanceOfModifyProject(q);
			m.Archival = true;
			m.Save();

			using (IStaticListOfProjects list = bs.GetInstanceOfStaticProjectList())
			{
				var names = new List<string>();
				// Querying with false leaves out the archived Q, while a query by ID includes it.
				list.QueryProjects(false);
				foreach (IBrowseProject x in list) names.Add(x.Name.Native);
				list.QueryProjects(new[] { q });
				foreach (IBrowseProject x in list) names.Add(x.Name.Native);
				Assert.Equal(new[] { "P", "Q" }, names);
			}
			using (IStaticTreeOfTasks tree = bs.GetInstanceOfStaticTaskTree())
			{
				var paths = new List<string>();
				tree.QueryAll(p);
				foreach (IBrowseTaskWithPath t in tree.GetFlatIterator()) paths.Add(t.Path);
				// The selected task alone is listed, still with its full path from the project
				// name.
				tree.QuerySelected(p, new[] { a1 });
				foreach (IBrowseTaskWithPath t in tree.GetFlatIterator()) paths.Add(t.Name.Native + "=" + t.Path);
				Assert.Equal(new[] { "P", "P\\A", "P\\A\\A1", "P\\B", "A1=P\\A\\A1" }, paths);
			}
		}
	}
}
