/*
 * Two transition kinds for visual effects, stored as int values 0 and 1.
 */
namespace DRASANEX.Sims4.Network.VFX
{
    public enum VFXTransitionType : int
    {
        SoftTransition = 0,
        HardTransition = 1,
    }
}
