// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
namespace System.Windows.Forms
{
    /// <summary>The library's link label; here a plain LinkLabel.</summary>
    public class LinkLabelv3 : LinkLabel
    {
    }
}
