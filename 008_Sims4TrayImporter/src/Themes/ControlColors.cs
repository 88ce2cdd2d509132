using System.Drawing;
using System.Windows.Forms;

namespace Sims4TrayImporter.Themes
{
    /// <summary>
    /// The program's colours, and their use on a form's controls.
    /// </summary>
    public static class ControlColors
    {
        public static readonly Color CommandNormal = Color.FromArgb(0, 102, 204);

        public static readonly Color CommandHot = Color.FromArgb(0, 120, 215);

        /// <summary>
        /// Gives the links of the control (and, when recursive, of its children) the program's colours.
        /// </summary>
        public static void ReplaceAllLinksColors(Control control, bool recursive)
        {
            var link = control as LinkLabel;
            if (link != null)
            {
                link.LinkColor = CommandNormal;
                link.ActiveLinkColor = CommandHot;
            }
            if (recursive)
            {
                foreach (Control child in control.Controls)
                    ReplaceAllLinksColors(child, true);
            }
        }

        /// <summary>
        /// Gives the controls the program's colours: the other controls keep the system's, so only
        /// the links change.
        /// </summary>
        public static void ReplaceAllControlsColors(Control control, bool recursive)
        {
            ReplaceAllLinksColors(control, recursive);
        }
    }

    public static class ControlBrushes
    {
        public static readonly Brush CommandNormal = new SolidBrush(ControlColors.CommandNormal);
    }
}
