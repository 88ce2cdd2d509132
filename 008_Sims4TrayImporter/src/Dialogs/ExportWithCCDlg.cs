/*
 * Wraps a Windows Forms export form in a dialog-style object: the caller fills in an instance,
 * calls ShowDialog and then reads back the filenames and options. The four export options are kept
 * in static fields, so every instance shares them and they carry over from one dialog to the next.
 * The tray item, filenames, references and auto-save flag belong to each instance.
 */
namespace Sims4TrayImporter.Dialogs
{
    using Sims4.GameInfos;
    using Sims4.UserData;

    internal class ExportWithCCDlg
    {
        /// <summary>
        /// Static, so a value set through any instance is seen by all instances for the rest of the
        /// process.
        /// </summary>
        private static bool createSeparateArchive;

        private static bool createLookBook;

        private static LookbookOptions lookBookOptions;

        private static LookBookFormat lookBookFormat;

        #region Properties

        public TrayItem TrayItem { get; set; }

        public string[] Filenames { get; internal set; }

        public bool CreateSeparateArchive
        {
            get
            {
                return ExportWithCCDlg.createSeparateArchive;
            }

            internal set
            {
                ExportWithCCDlg.createSeparateArchive = value;
            }
        }

        public ResourceKeyRef[] References { get; internal set; }

        public bool CreateLookBook
        {
            get
            {
                return ExportWithCCDlg.createLookBook;
            }

            internal set
            {
                ExportWithCCDlg.createLookBook = value;
            }
        }

        public LookbookOptions LookBookOptions
        {
            get
            {
                return ExportWithCCDlg.lookBookOptions;
            }

            internal set
            {
                ExportWithCCDlg.lookBookOptions = value;
            }
        }

        public LookBookFormat LookBookFormat
        {
            get
            {
                return ExportWithCCDlg.lookBookFormat;
            }

            internal set
            {
                ExportWithCCDlg.lookBookFormat = value;
            }
        }

        public bool AutoSave { get; set; }

        #endregion

        public System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.IWin32Window owner)
        {
            var form = new ExportWithCCForm(this);
            var result = form.ShowDialog(owner);

            // Any result other than OK, Cancel included, replaces Filenames with an empty array,
            // so the caller gets no files rather than an earlier value.
            if (result != System.Windows.Forms.DialogResult.OK)
            {
                this.Filenames = new string[0];
            }

            return result;
        }
    }
}
