// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System.Collections.Generic;
using System.IO;

namespace SeldaZa.Imaging
{
    /// <summary>
    /// Lists the segments of a JPEG from the stream's current position: it must start with SOI
    /// (FF D8), otherwise InvalidDataException. Reading stops after the start-of-scan segment
    /// (FF DA), at EOI (FF D9) or at the end of the stream. The stream is left open.
    /// </summary>
    public class JpegParser
    {
        /// <summary>
        /// One segment: Type is its two marker bytes read little-endian (FF E0 gives 0xE0FF),
        /// Offset the stream position of its data (after the length field), Length the data's size.
        /// </summary>
        public class ChunkPointer
        {
            public ushort Type { get; set; }
            public long Offset { get; set; }
            public int Length { get; set; }
        }

        private readonly List<ChunkPointer> _chunks = new List<ChunkPointer>();

        public JpegParser(Stream stream, bool leaveOpen)
        {
            if (stream.ReadByte() != 0xFF || stream.ReadByte() != 0xD8)
                throw new InvalidDataException("Stream is not a JPEG image!");
            while (true)
            {
                int b0 = stream.ReadByte(), b1 = stream.ReadByte();
                if (b0 != 0xFF || b1 < 0 || b1 == 0xD9)
                    break;
                var chunk = new ChunkPointer { Type = (ushort)(b0 | (b1 << 8)) };
                // Markers without a length field: TEM and the restart markers.
                if (b1 != 0x01 && (b1 < 0xD0 || b1 > 0xD7))
                {
                    int h = stream.ReadByte(), l = stream.ReadByte();
                    if (l < 0)
                        break;
                    chunk.Length = ((h << 8) | l) - 2;
                }
                chunk.Offset = stream.Position;
                _chunks.Add(chunk);
                if (b1 == 0xDA)
                    break;
                stream.Seek(chunk.Length, SeekOrigin.Current);
            }
        }

        public IList<ChunkPointer> Chunks
        {
            get { return _chunks; }
        }
    }
}
