// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System.Windows.Forms;

namespace SeldaZa.Windows.Forms
{
    /// <summary>
    /// A link label; the project uses it like LinkLabel (text, image, click and mouse events).
    /// </summary>
    public class LinkLabelv3 : LinkLabel
    {
    }
}
