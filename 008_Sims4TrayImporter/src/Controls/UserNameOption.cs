/*
 * Lists four user-name choices, from all items to one's own, others' or the fourth named group.
 */
namespace Sims4TrayImporter.Controls
{
    public enum UserNameOption
    {
        All,
        Me,
        Others,
        Maxis,
    }
}
