/*
 * Declares one method that controls implement so their displayed text can be refreshed after a
 * locale change.
 */
namespace Sims4TrayImporter.Controls
{
    internal interface IUpdateLocale
    {
        void UpdateLocale();
    }
}
