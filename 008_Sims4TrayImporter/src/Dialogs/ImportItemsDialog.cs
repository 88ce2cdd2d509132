using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Sims4TrayImporter.Dialogs
{
	/// <summary>
	/// Holds the files for the import form; the form reads FileNames, adds dropped files through
	/// AddFileNames and puts the ids of the items it installed into InstalledItems.
	/// </summary>
	internal class ImportItemsDialog
	{
		private readonly List<string> _fileNames = new List<string>();
		private List<ulong> _installedItems;

		public DialogResult ShowDialog(IWin32Window owner)
		{
			ImportItemsForm form = new ImportItemsForm(this);

			return form.ShowDialog(owner);
		}

		public void AddFileNames(params string[] fileNames)
		{
			_fileNames.AddRange(fileNames);
		}

		public ReadOnlyCollection<string> FileNames
		{
			get { return _fileNames.AsReadOnly(); }
		}

		public List<ulong> InstalledItems
		{
			get
			{
				if (_installedItems == null)
				{
					_installedItems = new List<ulong>();
				}

				return _installedItems;
			}
		}
	}
}
