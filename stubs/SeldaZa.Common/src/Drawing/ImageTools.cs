// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace SeldaZa.Drawing
{
    public static class ImageTools
    {
        /// <summary>
        /// Returns a 32-bit ARGB copy of the image whose alpha at each pixel is the grey level of
        /// the mask there (the mask is scaled to the image's size when they differ).
        /// </summary>
        public static unsafe Bitmap MaskImage(this Bitmap image, Bitmap mask)
        {
            var result = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(result))
                g.DrawImage(image, 0, 0, image.Width, image.Height);
            using (var grey = new Bitmap(mask, image.Size))
            {
                var rect = new Rectangle(0, 0, image.Width, image.Height);
                var dst = result.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                var src = grey.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                for (int y = 0; y < rect.Height; y++)
                {
                    byte* d = (byte*)dst.Scan0 + y * dst.Stride, s = (byte*)src.Scan0 + y * src.Stride;
                    for (int x = 0; x < rect.Width; x++)
                        d[4 * x + 3] = (byte)((s[4 * x] + s[4 * x + 1] + s[4 * x + 2]) / 3);
                }
                grey.UnlockBits(src);
                result.UnlockBits(dst);
            }
            return result;
        }

        /// <summary>
        /// Returns a new image of the given size. BottomLeft scales the image evenly until it
        /// covers the size and keeps its bottom-left corner, cutting off what lies beyond.
        /// </summary>
        public static Image GetScaledImage(this Image image, Size size, ImageScaleMode mode, InterpolationMode interpolation)
        {
            var result = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
            float scale = Math.Max((float)size.Width / image.Width, (float)size.Height / image.Height);
            float height = image.Height * scale;
            using (var g = Graphics.FromImage(result))
            {
                g.InterpolationMode = interpolation;
                g.DrawImage(image, 0, size.Height - height, image.Width * scale, height);
            }
            return result;
        }
    }
}
