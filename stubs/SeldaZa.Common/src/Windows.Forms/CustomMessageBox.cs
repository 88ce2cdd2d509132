// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System;
using System.Windows.Forms;

namespace SeldaZa.Windows.Forms
{
    /// <summary>
    /// A message box with an instruction, a message and a verification check box. Its answer comes
    /// from the Answer hook (given the message text), which only tests or the example set; without
    /// one it shows nothing and answers Cancel, and the verification box stays unchecked.
    /// </summary>
    public class CustomMessageBox
    {
        public static Func<string, DialogResult> Answer;

        public string Caption { get; set; }
        public string Instruction { get; set; }
        public string ContentMessage { get; set; }
        public string ExpandButtonText { get; set; }
        public string Verification { get; set; }
        public bool VerificationChecked { get; set; }

        public DialogResult ShowMessage(IWin32Window owner)
        {
            return Answer != null ? Answer(ContentMessage) : DialogResult.Cancel;
        }
    }
}
