using System.Collections.Specialized;
using System.Windows.Forms;

namespace Sims4TrayImporter.Dialogs
{
	/// <summary>
	/// Lets the user pick a folder to search for custom content besides Mods; the folder is added
	/// to the settings' CustomSearchFolders, which are saved.
	/// </summary>
	internal class SelectCCFolderDialog
	{
		/// <summary>
		/// True when a folder was picked (and added unless it was there already).
		/// </summary>
		public bool ShowDialog(IWin32Window owner)
		{
			using (var dialog = new FolderBrowserDialog { Description = StringsLocale.Menu_CCAdd, ShowNewFolderButton = false })
			{
				if (dialog.ShowDialog(owner) != DialogResult.OK)
					return false;

				var folders = Properties.Settings.Default.CustomSearchFolders ?? new StringCollection();
				if (!folders.Contains(dialog.SelectedPath))
					folders.Add(dialog.SelectedPath);
				Properties.Settings.Default.CustomSearchFolders = folders;
				Properties.Settings.Default.Save();
				return true;
			}
		}
	}
}
