/*
 * A panel that Windows treats as transparent and that paints only a fill of BackColor, with no
 * default background pass.
 */
using System.Windows.Forms;

namespace Sims4TrayImporter.Controls
{
    class TransparentPanel : Panel
    {
        public TransparentPanel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var parms = base.CreateParams;
                // 0x20 is the Win32 WS_EX_TRANSPARENT extended style, which lets the windows
                // beneath paint first.
                parms.ExStyle |= 0x20;
                return parms;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // base 호출시에 배경색을 지정힌다. do not call base
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(this.BackColor);
        }
    }
}
