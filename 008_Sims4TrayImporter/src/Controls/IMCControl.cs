
/*
 * Declares a single method that takes an enabled flag, letting callers set a control's MC state
 * without knowing its concrete type.
 */
namespace Sims4TrayImporter.Controls
{
    internal interface IMCControl
    {
        void SetMCState(bool enabled);
    }
}
