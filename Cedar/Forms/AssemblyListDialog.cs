/*
 * Shows every assembly loaded in the current AppDomain in a three-column details list. The
 * constructor builds the list with localized title and column headers, and OnLoad fills it just
 * before the form is first shown, sorted by simple name, with the version and load path of each.
 */
namespace Cedar.Forms {
	using System;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;

	using Cedar.Controls;
	using Cedar.Services;

	/// <summary>
	/// The Environment dialog: every assembly loaded into the application, with its version and
	/// the file it was loaded from, sorted by name.
	/// </summary>
	public class AssemblyListDialog : DialogBoxOk {

		public AssemblyListDialog()
		{
			IResStorage res = ApplicationCore.GetProviderOfResources().GetStorage(typeof(AssemblyListDialog));
			this.Text = res.GetString("$this.Text");
			this.ClientSize = new Size(576, 336);

			this.lvAssemblies = new ListViewEx();
			this.lvAssemblies.Name = "lvAssemblies";
			this.lvAssemblies.Bounds = new Rectangle(8, 8, 560, 280);
			this.lvAssemblies.View = View.Details;
			this.lvAssemblies.FullRowSelect = true;
			this.lvAssemblies.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.lvAssemblies.TabIndex = 0;
			// Column widths 160 + 96 + 280 = 536 fit inside the 560-wide list, leaving room for
			// borders and a vertical scrollbar.
			this.lvAssemblies.Columns.Add(res.GetString("colName.Text"), 160, HorizontalAlignment.Left);
			this.lvAssemblies.Columns.Add(res.GetString("colVersion.Text"), 96, HorizontalAlignment.Left);
			this.lvAssemblies.Columns.Add(res.GetString("colLocation.Text"), 280, HorizontalAlignment.Left);
			this.Controls.Add(this.lvAssemblies);
		}

		protected override void OnLoad(EventArgs e)
		{
			Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
			// Ordinal, case-insensitive comparison of simple names; Array.Sort is not stable, so
			// assemblies with equal names keep no fixed order.
			Array.Sort(assemblies, delegate(Assembly a, Assembly b) {
				return String.Compare(a.GetName().Name, b.GetName().Name, StringComparison.OrdinalIgnoreCase);
			});
			foreach (Assembly assembly in assemblies) {
				AssemblyName name = assembly.GetName();
				// A dynamic assembly comes from no file.
				string location = assembly.IsDynamic ? String.Empty : assembly.Location;
				this.lvAssemblies.Items.Add(new ListViewItem(new string[] {
					name.Name, name.Version.ToString(), location}));
			}
			// The list is filled before base.OnLoad, so Load handlers already see the items.
			base.OnLoad(e);
		}

		private ListViewEx lvAssemblies;
	}
}
