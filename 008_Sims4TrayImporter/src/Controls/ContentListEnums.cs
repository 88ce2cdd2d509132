/*
 * Enumerates which part of a content list holds focus and how its items are laid out.
 */
namespace Sims4TrayImporter.Controls
{
    internal enum ContentListFocusedPart
    {
        Items,
        Search,
        Filter,
    }

    internal enum ContentListViewMode
    {
        None,
        List,
        Tile,
    }
}
