using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Sims4.GameData.Resources
{
    /// <summary>
    /// A DirectDraw Surface image; the decoding is done by the Pfim package.
    /// </summary>
    public class DDSFile
    {
        private readonly Pfim.IImage image;

        private DDSFile(Pfim.IImage image)
        {
            this.image = image;
        }

        public static DDSFile LoadFrom(Stream stream)
        {
            return new DDSFile(Pfim.Pfim.FromStream(stream));
        }

        /// <summary>
        /// Writes the image as PNG into output and rewinds output to its start.
        /// </summary>
        public void GetImageStream(Stream output)
        {
            PixelFormat format;
            switch (image.Format)
            {
                case Pfim.ImageFormat.Rgba32: format = PixelFormat.Format32bppArgb; break;
                case Pfim.ImageFormat.Rgb24: format = PixelFormat.Format24bppRgb; break;
                default: throw new NotSupportedException("DDS pixel format " + image.Format);
            }
            GCHandle handle = GCHandle.Alloc(image.Data, GCHandleType.Pinned);
            try
            {
                using (var bitmap = new Bitmap(image.Width, image.Height, image.Stride, format, handle.AddrOfPinnedObject()))
                    bitmap.Save(output, ImageFormat.Png);
            }
            finally
            {
                handle.Free();
            }
            output.Position = 0;
        }

        /// <summary>
        /// The image as a bitmap.
        /// </summary>
        public Image GetImage()
        {
            var stream = new MemoryStream();
            GetImageStream(stream);
            return new Bitmap(stream);
        }
    }
}
