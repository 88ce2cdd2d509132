/*
 * Defines the stretch directions and stretch modes an image box can use when sizing its image.
 */
namespace Sims4TrayImporter.Controls
{
    internal enum ImageBoxStretchDirection
    {
        Both,
        DownOnly,
        UpOnly,
    }

    internal enum ImageBoxStretchMode
    {
        Fill,
        None,
        Uniform,
        UniformToFill,
    }
}
