/*
 * Fills a fixed-size About dialog with assembly metadata and localized strings, and turns the
 * thanks text into clickable links. The constructor sets every text, then FormatLinks rewrites the
 * thanks label in place and registers link ranges. Only after that is the forum note appended with
 * its own link, because that link's start index is counted on the already rewritten text. The
 * Thanks button swaps two overlapping panels inside panel1, and link clicks open addresses through
 * an external browse helper.
 */
using System;
using System.Windows.Forms;

using System.IO;
using System.Reflection;
using System.Drawing;

using Sims4TrayImporter.Themes;

namespace Sims4TrayImporter.Dialogs {
    partial class AboutBox : Form {
        /// <summary>
        /// Set only in the constructor from the reflected flag. n is 15 (0xF) when the flag is true
        /// and 0 otherwise, and dec is true exactly when n is 15.
        /// </summary>
        uint n = 0;
        bool dec = false;

        public AboutBox() {

            InitializeComponent();
            // Layout was already resumed at the end of InitializeComponent. Suspending again
            // batches the text changes and recolouring below into one layout pass, resumed in
            // reverse order at the end of the constructor.
            SuspendLayout();
            layoutRoot.SuspendLayout();
            panel1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            layoutLinks.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();

            // Initialize the AboutBox
            Text = String.Format(StringsLocale.DlgAbout_Title, AssemblyTitle);
            labelProductName.Text = AssemblyProduct;
            labelVersion.Text = String.Format("Version {0}", AppInfo.FullVersion);
            labelCopyright.Text = AssemblyCopyright;
            labelCompanyName.Text = AssemblyCompany;
            textBoxDescription.Text = AssemblyDescription;
            // The author text is a fixed literal formatted into a localized template.
            labelAuthorName.Text = String.Format(StringsLocale.DlgAbout_CreateBy, ("daldato"));
            labelNote.Text = StringsLocale.DlgAbout_Note;
            linkSupportUrl.Text = StringsLocale.DlgAbout_Support;
            // Each thanks entry follows the shape "Name - Title<address> (site) [lang]", which
            // FormatLinks depends on. The angle-bracket address is hidden and linked to the title,
            // and the parenthesised site becomes a link of its own.
            labelSpecialThanks2.Text = String.Format(StringsLocale.DlgAbout_Thanks, 
                "Robin - Custom Showcase<http://fansite.example/2016/02/22/custom-showcase-the-sims-4-tray-importer/> (fansite.example) [EN]"
            + System.Environment.NewLine
            + "Camille - Cette semaine, j’ai découvert le Tray Importer<https://blog.example/2016/12/18/cette-semaine-jai-decouvert-tray-importer/> (Fan Blog) [FR]"
            )
            ;
            btnCredits.Text = StringsLocale.DlgAbout_btnCredits;
            okButton.Text = StringsLocale.DlgAbout_btnOk;

            FormatLinks();

            // This runs after FormatLinks so the appended part is not parsed by it. The start
            // index is also measured on the final rewritten text.
            string s = "\r\n\r\n\r\nNote:\r\n" + StringsLocale.DlgAbout_ThanksNote + "\r\n";
            // i is where f will begin once appended. For example, if the label has 100 characters
            // and s has 30, the link covers f.Length characters starting at 130.
            int i = labelSpecialThanks2.Text.Length + s.Length;
            string f = "http://community.example/forums/topic/5633-f";
            s += f;
            labelSpecialThanks2.Text += s;
            labelSpecialThanks2.Links.Add(i, f.Length, f);

            // Reads a private static bool from MainForm by reflection. If the field is not found,
            // n stays 0 and label1 keeps its empty designer text.
            var fi = typeof(MainForm).GetField("mc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            if (fi != null) {
                n = (bool)fi.GetValue(null) ? (uint)0xF : 0x0;
                if (n == 15) {
                    dec = true;
                    // When the flag is true, label1 gets a fixed string decompressed at run time,
                    // right-aligned. It is prefixed with "** " if the MC setting is on.
                    label1.Text = TeameeVo.Text.StringTools.DecompressString( "BQAAAB+LCAAAAAAABADLj/dXUAQAdPYF7AUAAAA=" ).Insert(0, Sims4TrayImporter.Properties.Settings.Default.MC ? "** " : string.Empty);
                    label1.TextAlign = ContentAlignment.TopRight;
                }
            }

            // Called after all texts are set, so the colour pass sees the final controls.
            ControlColors.ReplaceAllControlsColors(this, true);

            tableLayoutPanel2.ResumeLayout();
            layoutLinks.ResumeLayout();
            tableLayoutPanel1.ResumeLayout();
            panel1.ResumeLayout();
            layoutRoot.ResumeLayout();
            ResumeLayout();
        }

        /// <summary>
        /// Two passes over the thanks text. The first removes each "&lt;...&gt;" segment longer
        /// than three characters that contains a '.', and links the text between the preceding '-'
        /// and the removed segment to that address. The second links the inside of each such
        /// "(...)" segment. Example: "A - Title&lt;x.y&gt; (z.w)" becomes "A - Title (z.w)", with
        /// Link(4, 5, "x.y") over "Title" and Link(11, 3, "z.w") over "z.w".
        /// </summary>
        private void FormatLinks() {
            var s = labelSpecialThanks2.Text as string;
            try {
                int i = s.IndexOf('<');
                int j = 0;
                while (i != -1) {
                    j = s.IndexOf('>', i);
                    if (j == -1)
                        break;

                    if (j - i > 3) {
                        if (s.IndexOf('.', i, j - i) != -1) {
                            // Substring(i, j - i) keeps the '<' but not the '>', and Trim strips
                            // both ends.
                            var l = s.Substring(i, j - i).Trim('<','>');
                            s = s.Substring(0, i) + s.Substring(j + 1);
                            // After the cut, j marks where the address was removed, which is the
                            // end of the title range.
                            j = i;
                            // Walks back to the nearest '-'. If none exists, i reaches -1 and no
                            // link is added for this entry.
                            for (; i > -1 && s[i] != '-'; i--) ;
                            if (i != -1) {
                                // Skips the dash and the spaces after it so the link starts on the
                                // title's first character.
                                for (; s[i] == '-' || s[i] == ' '; i++) ;
                                labelSpecialThanks2.Links.Add(i, j - i, l);
                            }
                        }
                    }

                    // Searching from j + 1 continues past the point where the text was shortened.
                    i = s.IndexOf('<', j + 1);
                }

                // The label text is only assigned if something was removed, and the link indices
                // above refer to this shortened text.
                if ( labelSpecialThanks2.Text != s)
                    labelSpecialThanks2.Text = s;
            }
            catch { }

            {
                int i = s.IndexOf('(');
                int j = 0;
                while (i != -1) {
                    j = s.IndexOf(')', i);
                    if (j == -1)
                        break;
                    if (j - i > 3) {
                        if (s.IndexOf('.', i, j - i) != -1) {
                            // Moves past '(' so the link and its data exclude both parentheses.
                            ++i;
                            labelSpecialThanks2.Links.Add(i, j - i, s.Substring(i, j - i));
                        }
                    }
                    i = s.IndexOf('(', j + 1);
                }
            }
        }

        /// <summary>
        /// Appends the short release date only when it is known, giving for example "Version x
        /// (date)".
        /// </summary>
        protected override void OnShown(EventArgs e) {
            base.OnShown(e);
            DateTime? d = AppInfo.ReleaseDate;
            if (d != null)
                labelVersion.Text += "  (" + d.Value.ToShortDateString() + ")";
        }

        #region Accesseurs d'assembly

        /// <summary>
        /// Falls back to the executable's file name when there is no title attribute or the title
        /// is empty.
        /// </summary>
        public string AssemblyTitle {
            get {
                // Obtenir tous les attributs de titre pour cet assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                // S'il y a au moins un attribut de titre
                if (attributes.Length > 0) {
                    // Sélectionner le premier
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    // Si il n'est pas vide, le retourner
                    if (titleAttribute.Title != "")
                        return titleAttribute.Title;
                }
                // Si aucun titre, utiliser le nom du fichier exe
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string AssemblyVersion {
            get {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public string AssemblyDescription {
            get {
                // Obtenir tous les attributs de description pour cet assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                // S'il n'y a pas d'attribut, renvoyer une chaîne vide
                if (attributes.Length == 0)
                    return "";
                // Retourner le premier
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public string AssemblyProduct {
            get {
                // Obtenir tous les attributs de produit pour cet assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                // If there aren't any Product attributes, return an empty string
                if (attributes.Length == 0)
                    return "";
                // Retourner le premier
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public string AssemblyCopyright {
            get {
                // Obtenir tous les attributs de produit pour cet assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                // S'il n'y a pas d'attribut, renvoyer une chaîne vide
                if (attributes.Length == 0)
                    return "";
                // Retourner le premier
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public string AssemblyCompany {
            get {
                // Obtenir tous les attributs de produit pour cet assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                // S'il n'y a pas d'attribut, renvoyer une chaîne vide
                if (attributes.Length == 0)
                    return "";
                // Retourner le premier
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
        public string AssemblyFileVersion {
            get {
                // Obtenir tous les attributs de produit pour cet assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
                // S'il n'y a pas d'attribut, renvoyer une chaîne vide
                if (attributes.Length == 0)
                    return "1.0.0.0";
                // Retourner le premier
                return ((AssemblyFileVersionAttribute)attributes[0]).Version;
            }
        }

        #endregion

        #region Events handler

        private void linkAppUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            TeameeVo.IOShell.Browse.OpenUrl(AppInfo.AppUri);
        }

        private void linkSupportUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            TeameeVo.IOShell.Browse.OpenUrl(AppInfo.AppSupportUri);
        }

        /// <summary>
        /// Tag holds the toggle state: null means the info panel is showing, "BACK" means the
        /// thanks panel is showing. Both panels sit at the same place and size in panel1, so only
        /// their visibility and the button text change.
        /// </summary>
        private void btnCredits_Click(object sender, EventArgs e) {
            layoutRoot.SuspendLayout();
            panel1.SuspendLayout();

            if (btnCredits.Tag == null) {
                btnCredits.Tag = "BACK";
                btnCredits.Text = StringsLocale.DlgAbout_btnBack;
                tableLayoutPanel1.Visible = false;
                tableLayoutPanel2.Visible = true;
            }
            else {
                btnCredits.Tag = null;
                btnCredits.Text = StringsLocale.DlgAbout_btnCredits;
                tableLayoutPanel2.Visible = false;
                tableLayoutPanel1.Visible = true;
            }
            
            panel1.ResumeLayout(true);
            layoutRoot.ResumeLayout(true);
        }

        private void labelVersion_Click(object sender, EventArgs e) {
        }

        #endregion

        private void labelSpecialThanks2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Clicks with any button other than the left one are ignored.
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;

            var site = e.Link.LinkData as string;
            if (!site.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
                && !site.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                site = "http://"+site;
            TeameeVo.IOShell.Browse.OpenUrl(site);
        }
    }
}
