using System.Windows.Forms;

namespace Sims4TrayImporter.Dialogs
{
	/// <summary>
	/// Holds the values for the edit form; the form shows them and writes back those the user
	/// changed when saved.
	/// </summary>
	internal class EditItemDialog
	{
		public DialogResult ShowDialog(IWin32Window owner)
		{
			EditItemForm form = new EditItemForm(this);

			return form.ShowDialog(owner);
		}

		public int ContentType { get; set; }

		public string ContentName { get; set; }

		public string ContentDescription { get; set; }

		public string[] ContentHashTags { get; set; }

		public int? ContentBPBed { get; set; }

		public int? ContentBPBath { get; set; }

		public int? FrontSide { get; set; }

		public bool HasCustomContent { get; set; }

		public bool CreateBackup { get; set; }

		public bool UseAdvancedMode { get; set; }
	}
}
