// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SeldaZa.Windows.Forms
{
    /// <summary>
    /// A message box with an instruction, a message and a verification check box. A test or the
    /// example may answer it through the Answer hook (given the message text) instead of showing it.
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
            if (Answer != null)
                return Answer(ContentMessage);

            using (var form = new Form { Text = Caption, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false,
                MaximizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(12) })
            {
                var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Dock = DockStyle.Fill };
                var instruction = new Label { Text = Instruction, AutoSize = true };
                instruction.Font = new Font(instruction.Font.FontFamily, instruction.Font.Size + 3f);
                var check = new CheckBox { Text = Verification, AutoSize = true, Visible = !string.IsNullOrEmpty(Verification) };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                panel.Controls.AddRange(new Control[] { instruction, new Label { Text = ContentMessage, AutoSize = true }, check, ok });
                form.Controls.Add(panel);
                form.AcceptButton = ok;
                var result = form.ShowDialog(owner);
                VerificationChecked = check.Checked;
                return result;
            }
        }
    }
}
