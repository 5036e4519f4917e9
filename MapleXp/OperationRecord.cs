using Cedar;

namespace MapleXp
{
	/// <summary>
	/// One call of a business record (create, save, delete) run as a user operation with the wait
	/// cursor; failText is the message shown if the call throws.
	/// </summary>
	internal sealed class OperationRecord : FwkOperation
	{
		internal delegate INotification RecordCall();

		private RecordCall call;
		private AppString failText;

		internal OperationRecord(RecordCall call, AppString failText)
		{
			Dbg.ParameterIsNull(call, "call");
			this.call = call;
			this.failText = failText;
		}

		protected override bool ShowWaitCursor
		{
			get { return true; }
		}

		public override INotification Execute()
		{
			return call();
		}

		public override string ExceptionDescription
		{
			get { return MapleXpApp.GetApp().GetFormattedString(failText); }
		}
	}
}
