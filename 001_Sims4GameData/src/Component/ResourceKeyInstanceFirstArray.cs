namespace Sims4.GameData.Component
{
    /// <summary>
    /// A byte count followed by that many instance-first keys.
    /// </summary>
    public struct ResourceKeyInstanceFirstArray
    {
        public byte count;
        public ResourceKeyInstanceFirst[] key;
    }
}
