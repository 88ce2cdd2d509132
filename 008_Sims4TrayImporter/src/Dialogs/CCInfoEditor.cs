/*
 * Form that edits the name, creator and web addresses held by a CCInfoEditorDialog, which it
 * receives in the constructor and writes back into only when Save passes its checks. The
 * constructor fills the controls from that object, and the shared Validated handler re-runs the
 * toggles so Save and the Google links follow the text boxes. Save parses one address per line.
 * The search links build a Google query from the package file name, name or creator. The store
 * link is enabled only while the file from CCInfoEditorDialog.GetStorePath exists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Sims4TrayImporter.Themes;

namespace Sims4TrayImporter.Dialogs
{
    partial class CCInfoEditor : Form
    {
        /// <summary>
        /// Shared with the caller: the constructor reads it and btnSave_Click writes the edited
        /// values back into it.
        /// </summary>
        private CCInfoEditorDialog _dlg;

        public CCInfoEditor(CCInfoEditorDialog dlg)
        {
            _dlg = dlg;
            InitializeComponent();

            var font = lbInstruction.Font;
            // The heading font is scaled to 133% of the designer font, keeping its family and
            // style.
            lbInstruction.Font = new Font(font.FontFamily, font.Size * 1.33f, font.Style);

            lbInstruction.Text = this.Text = StringsLocale.Edit;
            btnSave.Text = StringsLocale.Dlg_BtnSave;
            btnCancel.Text = StringsLocale.Dlg_BtnCancel;
            btnDelete.Text = StringsLocale.Delete;
            linkOpenStore.Text = StringsLocale.OpenCCStore;

            lbName.Text = StringsLocale.Name;
            lbCreator.Text = StringsLocale.Creator;
            lbHomepage.Text = StringsLocale.Homepages;

            textName.Text = dlg.Name;
            textCreator.Text = dlg.CreatorName;
            // The arguments are given as type, group, instance, but the format shows group, then
            // instance, then type: Type 0x1, Group 0x2, Instance 0x3 gives
            // 0x00000002!0x0000000000000003.0x00000001.
            lbInstanceValue.Text = string.Format("0x{1:x8}!0x{2:x16}.0x{0:x8}", dlg.Key.Type, dlg.Key.Group, dlg.Key.Instance);
            lbPackageValue.Text = Path.GetFileName(dlg.FileName);

            // Urls may be null. Each address is followed by CRLF so the multiline box shows one
            // per line, which btnSave_Click splits apart again.
            if (dlg.Urls != null)
            {
                for (int i = 0; i < dlg.Urls.Count; i++)
                {
                    this.textHomepages.AppendText(dlg.Urls[i].ToString());
                    this.textHomepages.AppendText("\r\n");
                }
            }

            // The designer leaves Save disabled, so this enables it at once when a non-blank name
            // was passed in.
            ToggleSaveEnabled();
            Sims4TrayImporter.Themes.ControlColors.ReplaceAllControlsColors(this, true);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            ToggleStoreButton();
            ToggleGoogleSearch();
        }

        /// <summary>
        /// Wired to all three text boxes. Validated fires only when focus leaves a box, so Save and
        /// the links update then, not on each keystroke.
        /// </summary>
        private void textBox1_Validated(object sender, EventArgs e)
        {
            ToggleSaveEnabled();
            ToggleGoogleSearch();
        }

        private void ToggleSaveEnabled()
        {
            // Save needs a name with at least one non-whitespace character; the creator and
            // addresses may be empty.
            if (!string.IsNullOrWhiteSpace(this.textName.Text))
            {
                btnSave.Enabled = true;
            }
            else
            {
                btnSave.Enabled = false;
            }
        }

        private void ToggleGoogleSearch()
        {
            linkGooglePackage.Enabled = !string.IsNullOrWhiteSpace(this.lbPackageValue.Text);
            linkGoogleName.Enabled = !string.IsNullOrWhiteSpace(this.textName.Text);
            linkGoogleCreator.Enabled = !string.IsNullOrWhiteSpace(this.textCreator.Text);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Splitting on both CR and LF with empty entries removed drops blank lines and the
            // trailing CRLF added by the constructor.
            var homepages = this.textHomepages.Text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            var urls = new List<Uri>(homepages.Length);

            foreach (var s in homepages)
            {
                const string PROTOCOL_HTTP = "http://";
                const string PROTOCOL_HTTPS = "https://";

                var uristr = s.Trim();
                if(string.IsNullOrWhiteSpace(uristr))
                {
                    continue;
                }

                if(!uristr.StartsWith(PROTOCOL_HTTP, StringComparison.OrdinalIgnoreCase)
                    && !uristr.StartsWith(PROTOCOL_HTTPS, StringComparison.OrdinalIgnoreCase))
                {
                    uristr = PROTOCOL_HTTP + uristr;
                }
                // Uri rejects the line by throwing. A warning is then shown and DialogResult is
                // reset to None, which keeps the dialog open. Because this happens before any
                // write, _dlg keeps its old values.
                try
                {
                    urls.Add(new Uri(uristr));
                }
                catch (UriFormatException ex)
                {
                    MessageBox.Show(this, ex.Message + "\r\n" + uristr, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            _dlg.Name = this.textName.Text;
            _dlg.CreatorName = this.textCreator.Text;

            // An existing list is cleared and refilled in place, so anything holding that same
            // list sees the new addresses.
            if(_dlg.Urls != null)
            {
                _dlg.Urls.Clear();
            }
            else
            {
                _dlg.Urls = new List<Uri>(homepages.Length);
            }

            foreach (var uri in urls)
            {
                _dlg.Urls.Add(uri);
            }

            // Rechecks whether the store file exists and enables or disables the store link to
            // match.
            ToggleStoreButton();
        }

        private void linkGooglePackage_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SearchOnGoogle("sims4 " + Path.GetFileNameWithoutExtension(_dlg.FileName));
        }

        private void linkGoogleName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(this.textName.Text))
            {
                SearchOnGoogle("sims4 " + this.textName.Text);
            }
        }

        private void linkGoogleCreator_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(this.textCreator.Text))
            {
                SearchOnGoogle("sims4 " + this.textCreator.Text);
            }
        }

        private void linkGooglePackage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SearchOnGoogle("sims4 " + Path.GetFileNameWithoutExtension(_dlg.FileName));
        }

        /// <summary>
        /// Letters and digits pass through, spaces become '+', and the rest are %-escaped: "sims4
        /// a&amp;b" gives "sims4+a%26b". Uri.HexEscape throws for characters above U+00FF, so
        /// those pass through unescaped like letters.
        /// </summary>
        private void SearchOnGoogle(string queryString)
        {
            var escaped = "";
            foreach(var character in queryString)
            {
                if(char.IsLetterOrDigit(character))
                {
                    escaped += character.ToString();
                }
                else if(character == ' ')
                {
                    escaped += '+';
                }
                else
                {
                    escaped += character > '\u00FF' ? character.ToString() : Uri.HexEscape(character);
                }
            }

            Process.Start("http://www.google.com/search?q=" + escaped);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
        }

        private void linkOpenStore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Does nothing when the store file is missing; otherwise hands its path to
            // Process.Start.
            var storepath = CCInfoEditorDialog.GetStorePath();
            if(File.Exists(storepath))
            {
                Process.Start(storepath);
            }
        }

        private void ToggleStoreButton()
        {
            var path = CCInfoEditorDialog.GetStorePath();
            linkOpenStore.Enabled = File.Exists(path);
        }
    }
}
