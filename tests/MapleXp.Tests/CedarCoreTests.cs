namespace MapleXp.Tests
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Resources;
	using Cedar;
	using Cedar.Services;
	using Xunit;

	/// <summary>
	/// Notifier that records what the real Notifier would show (its own dialog rules and texts).
	/// </summary>
	public class RecordingNotifier : Notifier
	{
		public List<INotification> Told = new List<INotification>();
		public List<string> Shown = new List<string>();

		public override void Notify(INotification notification)
		{
			Told.Add(notification);
			if (ShouldDisplayDialog(notification))
				Shown.Add(GetDialogBoxCaption(notification) + "|" + GetDialogBoxText(notification));
		}

		public static RecordingNotifier Install()
		{
			RecordingNotifier notifier = new RecordingNotifier();
			ApplicationCore.ServiceControllerOfNotification.SetProvider(notifier);
			return notifier;
		}
	}

	[Collection("Cedar services")]
	public class CedarCoreTests : IDisposable
	{
		public void Dispose()
		{
			ApplicationCore.ServiceControllerOfNotification.SetProvider(null);
		}

		class Op : FwkOperation
		{
			public List<string> Steps = new List<string>();
			public Func<INotification> Body;
			protected override bool ShowWaitCursor { get { return true; } }
			public override void Prepare() { base.Prepare(); Steps.Add("prepare"); }
			public override INotification Execute() { Steps.Add("execute"); return Body(); }
			public override void CleanUp() { base.CleanUp(); Steps.Add("cleanup"); }
			public override string ExceptionDescription { get { return "Could not do it."; } }
		}

		[Fact]
		public void ExecuteOperationRunsStepsAndTellsTheNotifier()
		{
			RecordingNotifier notifier = RecordingNotifier.Install();
			INotification done = Notification.GetInstanceOfSuccessWithMessage("Exported.");
			Op op = new Op { Body = () => done };

			INotification result = ApplicationCore.ExecuteOperation(op);

			Assert.Same(done, result);
			Assert.True(result.Successful);
			Assert.Equal(new[] { "prepare", "execute", "cleanup" }, op.Steps);
			Assert.Same(done, Assert.Single(notifier.Told));
			Assert.EndsWith("|Exported.", Assert.Single(notifier.Shown));
		}

		[Fact]
		public void ExecuteOperationTurnsAnExceptionIntoAFailureWithTheDescription()
		{
			RecordingNotifier notifier = RecordingNotifier.Install();
			InvalidOperationException boom = new InvalidOperationException("boom");
			Op op = new Op { Body = () => { throw boom; } };

			INotification result = ApplicationCore.ExecuteOperation(op);

			Assert.Equal(NotificationType.OperationFailure, result.NotificationType);
			Assert.True(result.NotSuccessful);
			Assert.Equal("Could not do it.", result.Message);
			Assert.Same(boom, result.Exception);
			Assert.Equal("cleanup", op.Steps[op.Steps.Count - 1]);
			Assert.Same(result, Assert.Single(notifier.Told));
			Assert.Equal(String.Format("{0} - Error|Could not do it.", ApplicationCore.GetName()), Assert.Single(notifier.Shown));
		}

		[Fact]
		public void CanceledAndPlainSuccessAreSilentAndCanceledIsNotSuccessful()
		{
			RecordingNotifier notifier = RecordingNotifier.Install();

			INotification canceled = ApplicationCore.ExecuteOperation(new Op { Body = () => Notification.Canceled });
			INotification success = ApplicationCore.ExecuteOperation(new Op { Body = () => Notification.Success });

			Assert.True(canceled.NotSuccessful);
			Assert.False(canceled.Successful);
			Assert.True(success.Successful);
			Assert.Equal(2, notifier.Told.Count);
			Assert.Empty(notifier.Shown);
		}

		[Fact]
		public void NotifierTextsComeFromCedarResources()
		{
			RecordingNotifier notifier = RecordingNotifier.Install();

			notifier.Notify(Notification.GetInstanceOfUnhandledOperEx(new Exception("disk full")));
			notifier.Notify(Notification.GetInstanceOfFailure("Project name is taken."));
			notifier.Notify(Notification.GetInstanceOfUnhandledAppEx(new Exception("bug")));

			Assert.Equal(new[] {
				ApplicationCore.GetName() + " - Error|The operation could not be completed.\ndisk full",
				ApplicationCore.GetName() + " - Error|Project name is taken.",
				ApplicationCore.GetName() + " - Unexpected Error|An unexpected error has occurred. The application will be closed.\nbug",
			}, notifier.Shown);
		}

		[Fact]
		public void CedarResourcesHaveTheirManifestNamesAndPolishTexts()
		{
			CultureInfo pl = new CultureInfo("pl-PL");
			ResourceManager notifier = new ResourceManager(typeof(Notifier));
			ResourceManager winApi = new ResourceManager("Cedar.Win32Plus.WinApiException", typeof(Notifier).Assembly);
			ResourceManager io = new ResourceManager("Cedar.IO.IOException", typeof(Notifier).Assembly);

			Assert.Equal("{0} - Information", notifier.GetString("3", CultureInfo.InvariantCulture));
			Assert.Equal("{0} - Informacja", notifier.GetString("3", pl));
			Assert.Equal("The Windows function {0} failed (error {1}).", winApi.GetString("0", CultureInfo.InvariantCulture));
			Assert.Equal("Nie można utworzyć pliku {0}: {1}", io.GetString("CreateFileFromStreamFailed", pl));
		}

		class Plural : IResFormatPreprocessor
		{
			public object[] Seen;
			public string PreprocessFormatter(string formatter, params object[] formatParameters)
			{
				Seen = formatParameters;
				return formatter.Replace("Error", "Errors");
			}
		}

		[Fact]
		public void ResourceFormattingUsesThePreprocessorAndRejectsMissingKeys()
		{
			IResStorage storage = ApplicationCore.GetProviderOfResources().GetStorage(typeof(Notifier));
			Plural plural = new Plural();
			try
			{
				Assert.Equal("App - Error", storage.FormatText(2, "App"));
				storage.Preprocessor = plural;
				Assert.Equal("App - Errors", storage.FormatText("2", "App"));
				Assert.Equal(new object[] { "App" }, plural.Seen);
			}
			finally
			{
				storage.Preprocessor = null;
			}

			Assert.Null(storage.GetStringOpt("no-such-key"));
			Assert.ThrowsAny<CedarException>(() => storage.GetString("no-such-key"));
			Assert.ThrowsAny<CedarException>(() => storage.FormatText("no-such-key", 1));
			Assert.ThrowsAny<CedarException>(() => storage.GetResourceStream("NoSuch.xml"));
		}

		[Fact]
		public void FactoryAndSingletonsCreateOneInstancePerType()
		{
			object first = ApplicationCore.Singletons.GetSingleton(typeof(List<int>));

			Assert.Same(first, ApplicationCore.Singletons.GetSingleton(typeof(List<int>)));
			Assert.IsType<RecordingNotifier>(ApplicationCore.Factory(typeof(RecordingNotifier)));
			Assert.IsType<FwkNotifier>(ApplicationCore.Factory(typeof(FwkNotifier), true));
			Assert.Throws<MissingMethodException>(() => ApplicationCore.Factory(typeof(FwkNotifier)));
		}

		[Fact]
		public void DbgChecksStopOnlyDebugBuilds()
		{
#if DEBUG
			Assert.ThrowsAny<CedarException>(() => Dbg.ConditionNegative(false, "x"));
#else
			Dbg.ConditionNegative(false, "x");
			Dbg.ConditionNull(null, "x");
			Dbg.ConditionAlwaysNegative("x");
#endif
			Assert.Equal("", StringEx.Normalize(null));
		}

		[Fact]
		public void CopyFacilityWritesTheStreamAndReportsAFailureWithThePath()
		{
			string path = Path.Combine(Path.GetTempPath(), "cedar-copy-" + Guid.NewGuid().ToString("N") + ".mdb");
			try
			{
				Cedar.IO.CopyFacility copy = new Cedar.IO.CopyFacility();
				copy.CreateFileFromStream(new MemoryStream(new byte[] { 1, 2, 3 }), true, path);
				copy.CreateFileFromStream(new MemoryStream(new byte[] { 4 }), true, path);
				Assert.Equal(new byte[] { 4 }, File.ReadAllBytes(path));

				CedarException refused = Assert.ThrowsAny<CedarException>(
					() => copy.CreateFileFromStream(new MemoryStream(new byte[] { 5 }), false, path));
				Assert.StartsWith("Cannot create the file " + path, refused.Message);
				Assert.NotNull(refused.InnerException);
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Theory]
		[InlineData(@"C:\Db\A.MDB", @"c:\db\a.mdb", true)]
		[InlineData(@"C:\Db\A.mdb", @"C:\Db\B.mdb", false)]
		public void PathCompareIgnoresCaseOnly(string a, string b, bool same)
		{
			Assert.Equal(same, Cedar.IO.PathEx.Compare(a, b));
		}
	}
}
