/*
 * Drives Cedar dialogs modally. Each test first registers a callback with WhenShown, which AppRun
 * runs once a visible form with that title appears, and then calls ShowDialog. ShowDialog blocks
 * until the callback closes or answers the dialog, so the callback must be registered before it.
 * Nested dialogs are reached by registering the inner callback from inside the outer one.
 * AllControls flattens a form's control tree so a callback can find a file dialog's name box and
 * filter text. The small nested classes supply the file descriptions, window manager and product
 * spec that the dialogs read.
 */
namespace MapleXp.Tests
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;

	using Cedar;
	using Cedar.Components;
	using Cedar.Forms;
	using Cedar.Framework;
	using Cedar.Services;
	using Xunit;

	/// <summary>
	/// The Cedar dialogs driven for real under Xvfb: a timer acts on a dialog once it is shown.
	/// </summary>
	public class CedarDialogsTests
	{
		[Fact]
		public void DialogBoxStackFollowsNestedDialogsAndEmptiesWhenTheyClose()
		{
			// Records every level the stack reports, so the test can check the rises and falls in
			// order.
			List<int> levels = new List<int>();
			LevelChangedEventHandler onLevel = delegate(int level) { levels.Add(level); };
			DialogBoxStack.LevelChanged += onLevel;
			// LevelChanged is a static event, so the finally block removes the handler and later
			// tests do not append to this list.
			try
			{
				DialogBoxOk outer = new DialogBoxOk();
				outer.Text = "Outer";
				Form inner = new Form();	// a plain form, as the settings dialog is
				inner.Text = "Inner";
				List<string> seen = new List<string>();
				WhenShown("Outer", delegate(Form f)
				{
					seen.Add(DialogBoxStack.Level + " " + DialogBoxStack.GetTopDialog().Text);
					// Registered before ShowDialogBox below, because that call blocks until Inner
					// closes.
					WhenShown("Inner", delegate(Form g)
					{
						seen.Add(DialogBoxStack.Level + " " + DialogBoxStack.GetTopDialog().Text);
						g.DialogResult = DialogResult.Cancel;
					});
					// Setting Cancel in Inner's callback ends its modal loop, so ShowDialogBox
					// returns Cancel and the stack drops back to level 1.
					seen.Add(DialogBoxStack.ShowDialogBox(inner, outer).ToString());
					seen.Add(DialogBoxStack.Level + " " + DialogBoxStack.GetTopDialog().Text);
					f.Close();
				});
				outer.ShowDialog();

				// Outer is shown at level 1, Inner is pushed to 2 and answers Cancel, and the
				// stack is back at 1 before Outer closes.
				Assert.Equal(new string[] { "1 Outer", "2 Inner", "Cancel", "1 Outer" }, seen.ToArray());
				Assert.Equal(0, DialogBoxStack.Level);
				Assert.Null(DialogBoxStack.GetTopDialog());
				// The levels 1, 2, 1, 0 come from pushing Outer, pushing Inner, popping Inner and
				// popping Outer.
				Assert.Equal(new int[] { 1, 2, 1, 0 }, levels.ToArray());
			}
			finally
			{
				DialogBoxStack.LevelChanged -= onLevel;
			}
		}

		[Fact]
		public void OpenSaveDialogBoxSetsUpTheFileDialogFromTheDescription()
		{
			// Without a window manager a cancelled dialog answers false and no path.
			string path;
			// Closing the file dialog without accepting it gives false and leaves path null.
			WhenShown("Open database", delegate(Form f) { f.Close(); });
			Assert.False(OpenSaveDialogBox.QueryOpen(new MdbOpen(), out path));
			Assert.Null(path);

			// With one, its dialog owner owns the file dialog; the name typed gets the default extension.
			Form owner = new Form();
			owner.Show();
			// The controller is shared by the whole application, so the finally block sets it back
			// to null and other tests do not see this owner.
			ApplicationFwk.ServiceControllerOfWindowManager.SetProvider(new OwnerManager(owner));
			try
			{
				Form shown = null;
				WhenShown("New database", delegate(Form f)
				{
					shown = f;
					foreach (Control c in AllControls(f))
					{
						ComboBox box = c as ComboBox;
						// Only a plain, editable ComboBox is taken as the file name box; derived
						// combo types and drop-down lists are left alone.
						if (box != null && box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown) box.Text = "fresh";
					}
					// The filter's description from MdbSave must appear as the text of some
					// control in the dialog.
					Assert.Contains("Databases (*.mdb)", AllControls(f).ConvertAll(c => c.Text));
					f.AcceptButton.PerformClick();
				});
				Assert.True(OpenSaveDialogBox.QuerySave(new MdbSave(), out path));
				// "fresh" is typed with no extension, so DefaultExt "mdb" is appended to give
				// fresh.mdb.
				Assert.Equal("fresh.mdb", Path.GetFileName(path));
				Assert.Same(owner, shown.Owner);
			}
			finally
			{
				ApplicationFwk.ServiceControllerOfWindowManager.SetProvider(null);
				owner.Dispose();
			}
		}

		[Fact]
		public void HelpButtonAndF1AskForHelpOnlyWhileTheHelpButtonIsShown()
		{
			HelpDialog dlg = new HelpDialog();
			int raised = 0;
			dlg.HelpClicked += delegate { raised++; };
			WhenShown("Help test", delegate(Form f)
			{
				// F1 while the help button is still hidden must not raise HelpClicked.
				dlg.PressF1();
				dlg.HelpButtonVisible = true;
				((Button)dlg.Controls["btnHelp"]).PerformClick();
				// Once the button is shown, both the click and F1 raise HelpClicked, which gives
				// the count of 2.
				dlg.PressF1();
				f.Close();
			});
			dlg.ShowDialog();
			Assert.Equal(2, raised);
			// Overridden counts calls to OnHelpClicked, which shows that both routes pass through
			// the override.
			Assert.Equal(2, dlg.Overridden);
		}

		[Fact]
		public void DialogsShowTheirTextsAndAnswerWithTheirAcceptButton()
		{
			Assert.Equal(DialogResult.Yes, Accept(new SafeModeDialog()));

			InformationDialog info = new InformationDialog();
			info.Text = "Task running";
			info.lblBodyText.Text = "A task is running.";
			info.AddOkButton();
			info.AddDetailsPair("Task:", "Design");
			Assert.Equal(DialogResult.OK, Accept(info));

			AboutContents contents = new AboutContents();
			contents.SetProductSpec(new Product());
			AboutDialog about = new AboutDialog();
			about.SetAboutContents(contents);
			Assert.Equal("About MapleXp", about.Text);
			Assert.Equal(DialogResult.OK, Accept(about));

			AssemblyListDialog environment = new AssemblyListDialog();
			Assert.Equal(DialogResult.OK, Accept(environment));
			ListView list = (ListView)environment.Controls["lvAssemblies"];
			// The list must hold an item for the Cedar assembly whose third column ends with its
			// file name.
			Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.Text == "Cedar" && i.SubItems[2].Text.EndsWith("Cedar.dll"));
		}

		/// <summary>
		/// Registers a click on the dialog's accept button under the title the dialog has now, then
		/// shows it modally and returns the result that button set. The title must be set before
		/// the call.
		/// </summary>
		static DialogResult Accept(Form dialog)
		{
			WhenShown(dialog.Text, delegate(Form f) { f.AcceptButton.PerformClick(); });
			return dialog.ShowDialog();
		}

		/// <summary>
		/// Runs act on the UI thread once a visible form with this title is open.
		/// </summary>
		static void WhenShown(string title, Action<Form> act)
		{
			AppRun.WhenShown(f => f.Text == title, act);
		}

		/// <summary>
		/// Walks depth-first with each parent before its children, so controls nested inside panels
		/// are found too.
		/// </summary>
		static List<Control> AllControls(Control parent)
		{
			List<Control> all = new List<Control>();
			foreach (Control c in parent.Controls)
			{
				all.Add(c);
				all.AddRange(AllControls(c));
			}
			return all;
		}

		class MdbOpen : OpenFileDescription
		{
			public MdbOpen() { Title = "Open database"; Filter = "Databases (*.mdb)|*.mdb"; DefaultExt = "mdb"; }
		}

		class MdbSave : SaveFileDescription
		{
			public MdbSave() { Title = "New database"; Filter = "Databases (*.mdb)|*.mdb"; DefaultExt = "mdb"; }
		}

		/// <summary>
		/// Hands out one fixed form as the owner of modal dialogs and never reports the dialog as
		/// locked.
		/// </summary>
		class OwnerManager : IWindowManager
		{
			Form owner;
			public OwnerManager(Form owner) { this.owner = owner; }
			public Form GetModalDialogBoxOwner() { return owner; }
			public bool IsDialogLocked() { return false; }
		}

		class HelpDialog : DialogBoxOkCancel
		{
			public int Overridden;
			public HelpDialog() { Text = "Help test"; }
			/// <summary>
			/// Goes through the same HelpRequested path that F1 takes, at Point.Empty.
			/// </summary>
			public void PressF1() { OnHelpRequested(new HelpEventArgs(Point.Empty)); }
			protected override void OnHelpClicked() { Overridden++; base.OnHelpClicked(); }
		}

		class Product : IProductSpec
		{
			public string ProductName { get { return "MapleXp"; } }
			public string ProductEdition { get { return "Standard"; } }
			public string ProductDescription { get { return "Time tracker"; } }
			public string ProductCopyright { get { return "Copyright"; } }
			public Version ProductVersion { get { return new Version(1, 10); } }
		}
	}
}
