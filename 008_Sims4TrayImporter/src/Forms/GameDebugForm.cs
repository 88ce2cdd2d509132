/*
 * A dialog that shows a read-only, monospace text report of the operating system and the Sims 4
 * installation, gathered when the dialog is constructed. The constructor builds the layout first
 * and then calls InitText, which looks up the text area by its "debugText" ID and fills it with
 * the report. This order matters: if the lookup fails, no text is written and the area stays
 * empty. The only way to leave the dialog is the close button, which is wired to both Escape and
 * Enter.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Eto;
using Eto.Drawing;
using Eto.Forms;
using SeldaZa;
using Sims4.GameInfos;

namespace Sims4TrayImporter.Forms
{
    class GameDebugForm : Dialog
    {
        public GameDebugForm() : base()
        {
            #region -- form --
            Title = Strings.Debug_Title;
            Padding = new Padding(10);
            var size = new Size(700, 500);
            Size = size;

            // This single button serves as the dialog's only control: it is both the Escape
            // (abort) target and the Enter (default) target, and its click handler closes the
            // dialog.
            var btnCancel = new Button { ID = "btnCancel", Text = Strings.Btn_Close };


            Content = new TableLayout
            {
                Spacing = new Size(5, 8),
                Rows =
                {
                    new TableRow { ScaleHeight = true, Cells = { new RichTextArea { ID="debugText", Text="", ReadOnly=true, Font=Fonts.Monospace(9.25f) } } },
                    new TableRow { Cells = { new TableLayout
                    {
                        // The null cells on either side act as empty stretching columns, which
                        // keeps the close button centred in the bottom row.
                        Spacing = new Size(5, 5),
                        Rows = { new TableRow { Cells = {
                            null,
                            btnCancel,
                            null
                        }}}
                    } } }
                }
            };

            AbortButton = btnCancel;
            DefaultButton = btnCancel;
            btnCancel.Click += (s, e) => { this.Close(); };
            #endregion

            InitText();
        }


        private void InitText()
        {
            // The control is found by the ID given in the layout, so renaming "debugText" in one
            // place but not the other leaves the report blank.
            var ctrl = this.FindChild<RichTextArea>("debugText");
            if (ctrl != null)
            {
                var text = new StringBuilder();
                text.AppendLine("----------------------");
                text.AppendLine("OS");
                text.AppendLine("----------------------");
                // Each section has its own try block. An exception drops only the rest of that
                // section's lines, while the lines already appended and the other section still
                // appear.
                try
                {
                    text.AppendLine($"OSName    :  {SeldaZaEnvironment.OSVersion.GetOSName()}");
                    text.AppendLine($"OSVersion :  {Environment.OSVersion.Version}");
                    text.AppendLine($"OSType    :  {(Environment.Is64BitOperatingSystem ? "64bit" : "32bit")}");
                    text.AppendLine($"Process   :  {(Environment.Is64BitProcess ? "64bit" : "32bit")}");
                }
                catch { }
                text.AppendLine();

                text.AppendLine("----------------------");
                text.AppendLine("Game");
                text.AppendLine("----------------------");
                try
                {
                    text.AppendLine($"Product           :  {GameInstallation.Name}");
                    text.AppendLine($"Locale            :  {GameInstallation.Locale}");
                    text.AppendLine($"IsGameInstalled   :  {GameInstallation.IsInstalled}");
                    text.AppendLine($"InstallDir        :  {GameInstallation.InstallDir}");
                    // A null install directory is passed as an empty string, for which
                    // Directory.Exists returns false, so the line reads False instead of failing.
                    text.AppendLine($"InstallDirExists  :  {Directory.Exists(GameInstallation.InstallDir ?? "")}");
                    text.AppendLine($"UserDataDir       :  {GameInstallation.UserDataDir}");
                    // The file count depends on the user data folder existing. If the Tray folder
                    // under it is missing, EnumerateFiles throws and the catch ends the section
                    // without a FileCount line.
                    var has = Directory.Exists(GameInstallation.UserDataDir ?? "");
                    text.AppendLine($"UserDataDirExists :  {has}");
                    if (has)
                    {
                        // Only files with the .trayitem extension directly in the Tray folder are
                        // counted, not subfolders.
                        text.AppendLine($"FileCount         :  {Directory.EnumerateFiles(GameInstallation.UserDataTrayDir, "*.trayitem").Count()}");
                    }
                }
                catch { }

                // The report is assigned to the control once, as a whole, after both sections are
                // built.
                ctrl.Text = text.ToString();
            }
        }

        void OnCloseClick(object s, EventArgs e)
        {
            this.Close();
        }

    }
}
