/*
 * Defines how an image is centered, in which direction it may be stretched, and which stretch mode
 * applies when it is drawn.
 */
namespace Sims4TrayImporter.Drawing
{
    public enum ImageCenterDirection
    {
        Both,
        Horizontal,
        Vertical,
    }
    public enum ImageStretchDirection
    {
        Both,
        DownOnly,
        UpOnly,
    }
    public enum ImageStretchMode
    {
        Fill,
        None,
        Uniform,
        UniformToFill,
    }
}
