using System.IO;

namespace Sims4.GameData.Resources
{
    /// <summary>
    /// Skin tone resource (type 0x0354796A); only the fields up to the swatch colours are read.
    /// </summary>
    public class Skintone
    {
        public SwatchColorSet SwatchColors { get; private set; }

        public Skintone(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            uint version = reader.ReadUInt32();
            reader.ReadUInt64(); // texture instance
            // Overlays: age and gender flags, texture instance.
            uint overlayCount = reader.ReadUInt32();
            reader.ReadBytes((int)overlayCount * 12);
            reader.ReadUInt16(); // saturation
            reader.ReadUInt16(); // hue
            reader.ReadUInt32(); // opacity
            // Tags: a 16-bit category and a value that is 32 bits after version 6.
            uint tagCount = reader.ReadUInt32();
            reader.ReadBytes((int)tagCount * (version > 6 ? 6 : 4));
            reader.ReadSingle(); // makeup opacity
            var colors = new SwatchColorSet();
            colors.usedColorCount = reader.ReadByte();
            colors.rawData = new uint[colors.usedColorCount];
            for (int i = 0; i < colors.usedColorCount; i++)
                colors.rawData[i] = reader.ReadUInt32();
            SwatchColors = colors;
        }
    }
}
