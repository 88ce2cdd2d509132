namespace Sims4.GameData.Component
{
    /// <summary>
    /// Short tag names of resource type ids; a key's type casts to it, and an id without a
    /// member prints as its number.
    /// </summary>
    public enum ResourceTypeTagName : uint
    {
        STBL = 0x220557DA,
        COBJ = 0x319E4F1D,
        OBJD = 0xC0DB5AE7,
        CFNC = 0x0418FE2A
    }
}
