/*
 * Holds the state an AddImageForm works on: the form receives this object in its constructor, and
 * the image collections plus the chosen index and size are kept here.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Sims4TrayImporter.Properties;

namespace Sims4TrayImporter.Dialogs
{
	internal class AddImageDialog
	{
		private List<TrayImageCollection> _images;

		public DialogResult ShowDialog(IWin32Window owner)
		{
			AddImageForm form = new AddImageForm(this);

			return form.ShowDialog(owner);
		}

		public List<TrayImageCollection> Images
		{
			get
			{
				// Created on first read, so callers never get null.
				if (_images == null)
				{
					_images = new List<TrayImageCollection>();
				}

				return _images;
			}
		}

		public int SelectedIndex
		{
			get;
			set;
		}

		public TrayImageSize SelectedSize
		{
			get;
			set;
		}
	}
}
