// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
namespace SeldaZa.Drawing
{
    /// <summary>
    /// How ImageTools.GetScaledImage places an image in the new size.
    /// </summary>
    public enum ImageScaleMode
    {
        /// <summary>Scaled uniformly to fit, in the bottom-left corner.</summary>
        BottomLeft,
    }
}
