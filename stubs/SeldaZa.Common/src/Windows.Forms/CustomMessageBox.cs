// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System;
using System.Windows.Forms;

namespace SeldaZa.Windows.Forms
{
    /// <summary>
    /// A message with a caption, an instruction, a text and a verification check box. Its answer
    /// comes from the Answer hook (given the text); without one it answers Cancel and the box
    /// stays unchecked.
    /// </summary>
    public class CustomMessageBox
    {
        /// <summary>
        /// Set only by tests.
        /// </summary>
        public static Func<string, DialogResult> Answer;

        public string Caption { get; set; }
        public string Instruction { get; set; }
        public string ContentMessage { get; set; }
        public string ExpandButtonText { get; set; }
        public string Verification { get; set; }
        public bool VerificationChecked { get; set; }

        public DialogResult ShowMessage(IWin32Window owner)
        {
            return Answer != null ? Answer(this.ContentMessage) : DialogResult.Cancel;
        }
    }
}
