/*
 * Pairs a byte color count with an array of raw 32-bit words.
 */
namespace Sims4.GameData.Resources
{
    public struct SwatchColorSet
    {
        public byte usedColorCount;
        public uint[] rawData;
    }
}
