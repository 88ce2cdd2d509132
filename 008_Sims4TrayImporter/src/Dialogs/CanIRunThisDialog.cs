using System.Collections.Generic;
using System.Windows.Forms;

namespace Sims4TrayImporter.Dialogs
{
	/// <summary>
	/// Holds the pack ids (MTX) of a shared item for the form that lists the packs it needs.
	/// </summary>
	internal class CanIRunThisDialog
	{
		public DialogResult ShowDialog(IWin32Window owner)
		{
			CanIRunThisForm form = new CanIRunThisForm(this);

			return form.ShowDialog(owner);
		}

		public List<ulong> Mtx { get; set; }
	}
}
