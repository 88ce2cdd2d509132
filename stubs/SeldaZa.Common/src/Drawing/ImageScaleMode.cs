// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
namespace SeldaZa.Drawing
{
    /// <summary>How ImageTools.GetScaledImage fits an image into a size.</summary>
    public enum ImageScaleMode
    {
        BottomLeft
    }
}
