/*
 * Lists the image kinds a content item can show, from no image through the Type variants to modded
 * and featured images.
 */
using Sims4TrayImporter.Properties;
using System.Windows.Forms;

namespace Sims4TrayImporter.Controls
{
    public enum ContentImage
    {
        None,
        TypeHH,
        TypeBP,
        TypeRO,
        TypeALL,
        ModdedContent,
        ModdedImage,
        Featured
    }
  
}
