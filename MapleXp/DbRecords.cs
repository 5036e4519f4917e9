using Cedar;

namespace MapleXp
{
	// One class per table: the columns of a row as read from or written to the database.

	sealed class DbRecProject
	{
		public Cedar.Data.Types.TpInt32		PRJ_ID;
		public Cedar.Data.Types.TpString	PRJ_NAME;
		public Cedar.Data.Types.TpString	PRJ_DESCRIPTION;
		public Cedar.Data.Types.TpDateTime	PRJ_CREATED;
		public Cedar.Data.Types.TpBoolean	PRJ_ARCHIVAL;
	}

	sealed class DbRecTask
	{
		public Cedar.Data.Types.TpInt32		TSK_ID;
		public Cedar.Data.Types.TpInt32		TSK_PRJ_ID;
		/// <summary>Null for the root task of a project.</summary>
		public Cedar.Data.Types.TpInt32		TSK_PARENT_ID;
		public Cedar.Data.Types.TpString	TSK_NAME;
		public Cedar.Data.Types.TpString	TSK_DESCRIPTION;
		public Cedar.Data.Types.TpDateTime	TSK_CREATED;
		public Cedar.Data.Types.TpBoolean	TSK_QUICKLINK;
	}

	sealed class DbRecActivity
	{
		public Cedar.Data.Types.TpInt32		ACT_ID;
		public Cedar.Data.Types.TpInt32		ACT_TSK_ID;
		public Cedar.Data.Types.TpString	ACT_DESCRIPTION;
		public Cedar.Data.Types.TpDateTime	ACT_DT_STARTED;
		public Cedar.Data.Types.TpDateTime	ACT_DT_FINISHED;
	}

	sealed class DbRecCurrent
	{
		public Cedar.Data.Types.TpInt32		CURR_TSK_ID;
		public Cedar.Data.Types.TpDateTime	CURR_STARTED;
		public Cedar.Data.Types.TpString	CURR_DESCRIPTION;
	}
}
