/*
 * Persists two groups of application settings to and from XML nodes through the Settings base
 * class, whose LoadConfiguration and SaveConfiguration overrides each class fills in. SettingsDb
 * copies eight policy enums and one short-activity threshold between the XML and an
 * IxBusinessSettings object it is handed at construction. SettingsEnvironment keeps the recent
 * database list, the last used database and per-window UI state. It persists only as much of that
 * as a level allows. PrepareToLoadEx or PrepareToSave sets that level from the static settings and
 * must run before the matching load or save.
 */
using System;
using System.Xml;
using System.Windows.Forms;

using Cedar;

namespace MapleXp
{
	// ---------------------------------------------------------------------
	// ---------------------------------------------------------------------
	// ---------------------------------------------------------------------
	/// <summary>
	/// DB settings. Maintained via Load / Save.
	/// </summary>
	internal sealed class SettingsDb : Settings
	{
		#region Setting node key definitions

		/// <summary>
		/// Each key names the XML node of one business setting; load and save use the same
		/// constant, so renaming a key stops values saved under the old name from being read.
		/// </summary>
		const string SettingPolicyDelProject		= "dbpolicydelproject";
		const string SettingPolicyDelTask			= "dbpolicydeltask";
		const string SettingPolicyDelActivity		= "dbpolicydelactivity";
		const string SettingPolicyCancelJob			= "dbpolicyjobcancel";
		const string SettingPolicyTaskRunning		= "dbpolicytaskrunning";
		const string SettingPolicyShortActivity		= "dbpolicyshortactivity";
		const string SettingPolicyQuantumFormula	= "dbpolicyquantumformula";
		const string SettingPolicyTimeQuantum		= "dbpolicytimequantum";

		const string SettingShortActivityThreshold	= "dbshortactivitythreshold";

		#endregion // Setting node key definitions

		/// <summary>
		/// Target of every successful read and source of every write; LoadConfiguration writes each
		/// item into it as soon as that item is read.
		/// </summary>
		IxBusinessSettings _settingsPtr;

		internal SettingsDb (IxBusinessSettings sett)
		{
			_settingsPtr = sett;
		}

		/// <summary>
		/// Nothing is reset here, so values not found in the file keep whatever the
		/// IxBusinessSettings object already holds.
		/// </summary>
		protected override void Defaults ()
		{
		}

		protected override int FileNameIndex
		{ get { return SettingsFileNames.FnDatabase; } }

		protected override bool LoadConfiguration (XmlNode configNode)
		{
			// One scratch value serves all eight enum reads; a failed read may leave the previous
			// value in it, but each assignment is guarded by itemOk, so a stale value is never
			// written.
			int enumValue = 0;
			ushort threshold = 0;
			bool loadOk = true;

			// Items are read independently: one failure does not stop the rest, and loadOk becomes
			// the AND of all nine results. If only the quantum formula fails, the other eight are
			// applied and false is returned.
			bool itemOk = this.LoadEnum (configNode, ref enumValue, typeof (PolicyProjectDelete), SettingPolicyDelProject);
			loadOk &= itemOk;
			if (itemOk)
			{
				_settingsPtr.PolicyProjectDelete = (PolicyProjectDelete)enumValue;
			}

			itemOk = this.LoadEnum (configNode, ref enumValue, typeof (PolicyTaskDelete), SettingPolicyDelTask);
			loadOk &= itemOk;
			if (itemOk)
			{
				_settingsPtr.PolicyTaskDelete = (PolicyTaskDelete)enumValue;
			}

			itemOk = this.LoadEnum (configNode, ref enumValue, typeof (PolicyActivityDelete), SettingPolicyDelActivity);
			loadOk &= itemOk;
			if (itemOk)
			{
				_settingsPtr.PolicyActivityDelete = (PolicyActivityDelete)enumValue;
			}

			itemOk = this.LoadEnum (configNode, ref enumValue, typeof (PolicyCancelJob), SettingPolicyCancelJob);
			loadOk &= itemOk;
			if (itemOk)
			{
				_settingsPtr.PolicyCancelJob = (PolicyCancelJob)enumValue;
			}

			itemOk = this.LoadEnum (configNode, ref enumValue, typeof (PolicyRunningTask), SettingPolicyTaskRunning);
			loadOk &= itemOk;
			if (itemOk)
			{
				_settingsPtr.PolicyRunningTask = (PolicyRunningTask)enumValue;
			}

			itemOk = this.LoadEnum (configNode, ref enumValue, typeof (PolicyShortActivity), SettingPolicyShortActivity);
			loadOk &= itemOk;
			if (itemOk)
			{
				_settingsPtr.PolicyShortActivity = (PolicyShortActivity)enumValue;
			}

			itemOk = this.LoadEnum (configNode, ref enumValue, typeof (PolicyQuantumFormula), SettingPolicyQuantumFormula);
			loadOk &= itemOk;
			if (itemOk)
			{
				_settingsPtr.PolicyQuantumFormula = (PolicyQuantumFormula)enumValue;
			}

			itemOk = this.LoadEnum (configNode, ref enumValue, typeof (PolicyTimeQuantum), SettingPolicyTimeQuantum);
			loadOk &= itemOk;
			if (itemOk)
			{
				_settingsPtr.PolicyTimeQuantum = (PolicyTimeQuantum)enumValue;
			}

			itemOk = this.LoadInt (configNode, ref threshold, SettingShortActivityThreshold);
			loadOk &= itemOk;
			if (itemOk)
			{
				_settingsPtr.ShortActivityThreshold = threshold;
			}

			return loadOk;
		}

		/// <summary>
		/// Writes the same nine keys that LoadConfiguration reads, so a saved file round-trips
		/// through it.
		/// </summary>
		protected override void SaveConfiguration (XmlNode configNode)
		{
			SaveEnum (configNode, _settingsPtr.PolicyProjectDelete, SettingPolicyDelProject);
			SaveEnum (configNode, _settingsPtr.PolicyTaskDelete, SettingPolicyDelTask);
			SaveEnum (configNode, _settingsPtr.PolicyActivityDelete, SettingPolicyDelActivity);
			SaveEnum (configNode, _settingsPtr.PolicyCancelJob, SettingPolicyCancelJob);
			SaveEnum (configNode, _settingsPtr.PolicyRunningTask, SettingPolicyTaskRunning);
			SaveEnum (configNode, _settingsPtr.PolicyShortActivity, SettingPolicyShortActivity);
			SaveEnum (configNode, _settingsPtr.PolicyQuantumFormula, SettingPolicyQuantumFormula);
			SaveEnum (configNode, _settingsPtr.PolicyTimeQuantum, SettingPolicyTimeQuantum);
			SaveInt (configNode, _settingsPtr.ShortActivityThreshold, SettingShortActivityThreshold);
		}
	}

	// ---------------------------------------------------------------------
	// ---------------------------------------------------------------------
	// ---------------------------------------------------------------------
	/// <summary>
	/// Environment settings. Maintained via Load / Save.
	/// </summary>
	internal class SettingsEnvironment : Settings
	{
		#region Setting node key definitions

		const string SettingNameLastDb			= "lastdatabase";
		const string SettingNameRecentDbList	= "lastdatabaselist";
		const string SettingNameRecentDbPath	= "lastdatabasepath";

		/// <summary>
		/// Also used as the type attribute of each window element, which TryLoadWindow matches with
		/// XPath.
		/// </summary>
		internal const string WindowIxMain			= "win_main";
		internal const string WindowIxJobPad		= "win_jobpad";
		internal const string WindowIxProjects		= "win_projects";
		internal const string WindowIxProjectsTasks	= "win_projects_tasks";
		internal const string WindowIxActivityRecs	= "win_activityrec";
		internal const string WindowIxStatistics	= "win_stats";

		#endregion // Setting node key definitions

		private string						_databaseLastUsed;
		private RecentDbList				_recentDbList;
		private WinPrivSettingActRecs		winSettActivityRecord;
		private WinPrivSettingProject		winSettProjects;
		private WinPrivSettingProjectTasks	winSettProjectsTasks;
		private WinPrivSettingStats			winSettStatistics;
		private WinPrivSettingJobPad		winSettJobPad;
		private WinPrivSettingMain			winSettMainWindow;



		/// <summary>
		/// Both start at None, where load and save touch nothing; the Prepare methods must set them
		/// first.
		/// </summary>
		private SaveLevelEx saveLevelEx = SaveLevelEx.None;
		private ReadLevelEx readLevelEx = ReadLevelEx.None;

		/// <summary>
		/// Declaration order matters: load and save test with &gt;=, so each level includes
		/// everything below it, and reordering would change what is persisted.
		/// </summary>
		private enum SaveLevelEx { None, Static, DbOnly, Full }
		private enum ReadLevelEx { None, Static, DbOnly, Full }

		/// <summary>
		/// Defaults gives every window setting a non-null object; TryLoadWindow calls Create on the
		/// existing object and SaveConfiguration serializes each one, both of which need it.
		/// </summary>
		internal SettingsEnvironment ()
		{
			Defaults ();
		}

		internal string DatabaseLastUsed
		{
			get { return _databaseLastUsed; }
			set { _databaseLastUsed = value; }
		}

		internal RecentDbList RecentDbList
		{
			get { return _recentDbList; }
		}

		internal WinPrivSettingActRecs SettingsActivityRecord
		{ get { return winSettActivityRecord; } }

		internal WinPrivSettingProject SettingsProjects
		{ get { return winSettProjects; } }

		internal WinPrivSettingMain SettingsMain
		{ get { return winSettMainWindow; } }

		internal WinPrivSettingProjectTasks SettingsProjectsTasks
		{ get { return winSettProjectsTasks; } }

		internal WinPrivSettingStats SettingsStatistics
		{ get { return winSettStatistics; } }

		internal WinPrivSettingJobPad SettingsJobPad
		{ get { return winSettJobPad; } }

		protected override int FileNameIndex
		{ get { return SettingsFileNames.FnEnvironment; } }



		/// <summary>
		/// Static reads the recent list, DbOnly adds the last database, Full adds window state.
		/// </summary>
		protected override bool LoadConfiguration (XmlNode configNode)
		{
			Dbg.ConditionPositive (readLevelEx == ReadLevelEx.None, "ReadLevel not set");

			bool loadOk = true;

			if (readLevelEx >= ReadLevelEx.Static)
			{
				loadOk &= LoadRecentDb (configNode);
			}
			if (readLevelEx >= ReadLevelEx.DbOnly)
			{
				// DatabaseLastUsed value is restored only if RestoreEnvironment
				loadOk &= this.LoadString (configNode, ref _databaseLastUsed, SettingNameLastDb);
			}
			if (readLevelEx >= ReadLevelEx.Full)
			{
				// main win always exists
				winSettMainWindow = (WinPrivSettingMain)TryLoadWindow (ref loadOk, configNode, WindowIxMain, winSettMainWindow);

				// TryLoadWindow never changes loadOk, so this test rests on the earlier
				// LoadRecentDb and LoadString results; if LoadString failed, the other windows
				// keep their current objects.
				if (loadOk)
				{
					// other windows are created on demand
					winSettJobPad = (WinPrivSettingJobPad) TryLoadWindow (ref loadOk, configNode, WindowIxJobPad, winSettJobPad);
					winSettProjects = (WinPrivSettingProject) TryLoadWindow (ref loadOk, configNode, WindowIxProjects, winSettProjects);
					winSettProjectsTasks = (WinPrivSettingProjectTasks)TryLoadWindow (ref loadOk, configNode, WindowIxProjectsTasks, winSettProjectsTasks);
					winSettActivityRecord = (WinPrivSettingActRecs)TryLoadWindow (ref loadOk, configNode, WindowIxActivityRecs, winSettActivityRecord);
					winSettStatistics = (WinPrivSettingStats)TryLoadWindow (ref loadOk, configNode, WindowIxStatistics, winSettStatistics);
				}
			}

			return loadOk;
		}

		/// <summary>
		/// Only an exactly single match is used. With no match, duplicate matches, an unreadable
		/// entry or Create returning null, the object passed in comes back unchanged and loadOk is
		/// left as it is.
		/// </summary>
		private WinSetting TryLoadWindow (ref bool loadOk, XmlNode configNode, string windowName, WinSetting winData)
		{
			// Selects the child elements of window elements whose type matches; SaveWindow writes
			// one serialized element inside each window element, so a well-formed file yields
			// exactly one node.
			XmlNodeList configNodes = configNode.SelectNodes (string.Format ("window[@type='{0}']/*", windowName));

			if (configNodes.Count != 1)
			{
				return winData;
			}

			WinSetting winSett;
			try
			{
				// Create builds a new object from the node; the existing object is kept as the
				// fallback, so this method never returns null.
				winSett = winData.Create (configNodes [0]);
			}
			catch (InvalidOperationException)
			{
				// XmlSerializer's answer to an entry it cannot read
				return winData;
			}

			if (winSett == null)
			{
				return winData;
			}

			return winSett;
		}

		/// <summary>
		/// Mirrors the load levels. Windows are written in a different order than they are read,
		/// which is harmless because loading finds each one by its type attribute.
		/// </summary>
		protected override void SaveConfiguration (XmlNode configNode)
		{
			Dbg.ConditionPositive (saveLevelEx == SaveLevelEx.None, "SaveLevel not set");

			if (saveLevelEx >= SaveLevelEx.Static)
			{
				SaveRecentDb (configNode);
			}
			if (saveLevelEx >= SaveLevelEx.DbOnly)
			{
				SaveString (configNode, _databaseLastUsed, SettingNameLastDb);
			}
			if (saveLevelEx >= SaveLevelEx.Full)
			{	// UI specific values

				// .. main win always exists
				SaveWindow (configNode, winSettMainWindow, WindowIxMain);

				// .. others may not exists
				SaveWindow (configNode, winSettProjects, WindowIxProjects);
				SaveWindow (configNode, winSettProjectsTasks, WindowIxProjectsTasks);
				SaveWindow (configNode, winSettActivityRecord, WindowIxActivityRecs);
				SaveWindow (configNode, winSettStatistics, WindowIxStatistics);
				SaveWindow (configNode, winSettJobPad, WindowIxJobPad);
			}
		}

		/// <summary>
		/// An empty list writes no element at all; on load no nodes are then found and the list is
		/// left as it is.
		/// </summary>
		private void SaveRecentDb (XmlNode configNode)
		{
			if (_recentDbList.Count > 0)
			{
				// Produces one lastdatabaselist element holding one lastdatabasepath element per
				// path, in list order.
				XmlElement configElementRoot = configNode.OwnerDocument.CreateElement (SettingNameRecentDbList);
				configNode.AppendChild (configElementRoot);

				XmlElement configElementDb;
				foreach (string recentDbPath in _recentDbList)
				{
					configElementDb = configNode.OwnerDocument.CreateElement (SettingNameRecentDbPath);
					configElementDb.InnerText = recentDbPath;
					configElementRoot.AppendChild (configElementDb);
				}
			}
		}

		/// <summary>
		/// Appends each path in document order and marks the list changed once any path is found;
		/// it does not clear the list first and always reports success.
		/// </summary>
		private bool LoadRecentDb (XmlNode configNode)
		{
			XmlNodeList configElementRoot = configNode.SelectNodes (
				string.Format ("./{0}/{1}", SettingNameRecentDbList, SettingNameRecentDbPath));
			foreach (XmlNode xmlDbPath in configElementRoot)
			{
				_recentDbList.AddInitialize (xmlDbPath.InnerText);
				_recentDbList.HasChanges = true;
			}

			return true;
		}

		/// <summary>
		/// The window element is filled by Serialize before it is attached to configNode.
		/// </summary>
		private void SaveWindow (XmlNode configNode, WinSetting winSetting, string key)
		{
			XmlElement configElementWindow;
			configElementWindow = configNode.OwnerDocument.CreateElement ("window");
			configElementWindow.SetAttribute ("type", key);
			winSetting.Serialize (configElementWindow);

			configNode.AppendChild (configElementWindow);
		}

		#region API

		/// <summary>
		/// RestoreEnvironment false gives Static. True with StartOnlyRestoreLastDb gives DbOnly,
		/// and true without it gives Full. For example, true and false reads window state as well.
		/// </summary>
		public void PrepareToLoadEx (MapleXpApp app)
		{
			readLevelEx = app.SettingsStat.RestoreEnvironment
				? app.SettingsStat.StartOnlyRestoreLastDb ? ReadLevelEx.DbOnly : ReadLevelEx.Full
				: ReadLevelEx.Static;
		}

		/// <summary>
		/// Uses the same mapping as loading. At Full it first copies each form's current open state
		/// into its setting, so the following save records it.
		/// </summary>
		public void PrepareToSave (MapleXpApp app)
		{
			saveLevelEx = app.SettingsStat.RestoreEnvironment
				? app.SettingsStat.StartOnlyRestoreLastDb ? SaveLevelEx.DbOnly : SaveLevelEx.Full
				: SaveLevelEx.Static;

			if (saveLevelEx == SaveLevelEx.Full)
			{

				// UI specific values
				winSettActivityRecord.IsOpen = Maple.FrmActivityRec.IsOpen;
				winSettJobPad.IsOpen = Maple.JobPad.IsOpen;
				winSettProjects.IsOpen = Maple.FrmProjects.IsOpen;
				winSettProjectsTasks.IsOpen = Maple.FrmProjectsTasks.IsOpen;
				winSettStatistics.IsOpen = Maple.FrmStatistics.IsOpen;

				// The main window's state comes from the form's Visible flag rather than an IsOpen
				// property.
				winSettMainWindow.IsOpen = app.MainForm.Visible;
			}
		}

		#endregion // API

		/// <summary>
		/// Resets every environment value: an empty last-database string, a new empty recent list
		/// and fresh window settings.
		/// </summary>
		protected override void Defaults ()
		{
			_databaseLastUsed = String.Empty;
			_recentDbList = new RecentDbList ();
			winSettActivityRecord = new WinPrivSettingActRecs ();
			winSettJobPad = new WinPrivSettingJobPad ();
			winSettProjects = new WinPrivSettingProject ();
			winSettProjectsTasks = new WinPrivSettingProjectTasks ();
			winSettStatistics = new WinPrivSettingStats ();
			winSettMainWindow = new WinPrivSettingMain ();
		}
	}
}
