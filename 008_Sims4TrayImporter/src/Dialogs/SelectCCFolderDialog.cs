using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using SeldaZa.Windows.Forms;

namespace Sims4TrayImporter.Dialogs
{
	/// <summary>
	/// Edits the custom folders searched for CC besides the Mods folder (Settings.CustomSearchFolders).
	/// ShowDialog saves them and returns true on OK; Cancel changes nothing.
	/// </summary>
	internal class SelectCCFolderDialog
	{
		public bool ShowDialog(IWin32Window owner)
		{
			var settings = Properties.Settings.Default;
			using (var form = new Form { Text = StringsLocale.CCFolders, StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false, MinimizeBox = false, MaximizeBox = false, Width = 480, Height = 320 })
			{
				var list = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, IntegralHeight = false };
				if (settings.CustomSearchFolders != null)
					list.Items.AddRange(settings.CustomSearchFolders.Cast<object>().ToArray());

				var add = new Button { Text = StringsLocale.DlgCCPath_Add, AutoSize = true };
				var remove = new Button { Text = StringsLocale.DlgCCPath_Remove, AutoSize = true };
				var ok = new Button { Text = StringsLocale.Dlg_BtnOk, DialogResult = DialogResult.OK, AutoSize = true };
				var cancel = new Button { Text = StringsLocale.Dlg_BtnCancel, DialogResult = DialogResult.Cancel, AutoSize = true };
				add.Click += (s, e) =>
				{
					var folderDialog = new SelectFolderDialog();
					if (folderDialog.ShowDialog(form) == DialogResult.OK && !list.Items.Contains(folderDialog.SelectedPath))
						list.Items.Add(folderDialog.SelectedPath);
				};
				remove.Click += (s, e) =>
				{
					foreach (var item in list.SelectedItems.Cast<object>().ToArray())
						list.Items.Remove(item);
				};

				var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
				buttons.Controls.AddRange(new Control[] { cancel, ok, remove, add });
				form.Controls.Add(list);
				form.Controls.Add(buttons);
				form.AcceptButton = ok;
				form.CancelButton = cancel;

				if (form.ShowDialog(owner) != DialogResult.OK)
					return false;

				var folders = new StringCollection();
				folders.AddRange(list.Items.Cast<string>().ToArray());
				settings.CustomSearchFolders = folders;
				settings.Save();
				return true;
			}
		}
	}
}
