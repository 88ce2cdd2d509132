namespace Sims4.GameData.Component
{
    /// <summary>
    /// A byte count followed by that many instance, group, type keys.
    /// </summary>
    public struct ResourceKeyInvertedArray
    {
        public byte count;
        public ResourceKeyInverted[] key;
    }
}
