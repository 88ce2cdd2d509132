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
        /// True when the image's pixel format carries an alpha channel.
        /// </summary>
        public static bool IsAlphaImage(Image image)
        {
            return Image.IsAlphaPixelFormat(image.PixelFormat);
        }

        /// <summary>
        /// Returns a new 32-bit ARGB bitmap of the given size with the image scaled uniformly to fit
        /// inside it, in the bottom-left corner (BottomLeft), the rest transparent.
        /// </summary>
        public static Bitmap GetScaledImage(this Image image, Size size, ImageScaleMode mode, InterpolationMode interpolation)
        {
            var result = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
            float scale = System.Math.Min((float)size.Width / image.Width, (float)size.Height / image.Height);
            var rect = new Rectangle(0, 0, (int)(image.Width * scale), (int)(image.Height * scale));
            rect.Y = size.Height - rect.Height;
            using (var g = Graphics.FromImage(result))
            {
                g.InterpolationMode = interpolation;
                g.DrawImage(image, rect);
            }
            return result;
        }

        /// <summary>
        /// Returns a copy of the image turned grey by amount (0 leaves the colours, 1 is fully grey).
        /// </summary>
        public static Bitmap CreateGrayedImage(this Image image, float amount)
        {
            float[] w = { 0.299f, 0.587f, 0.114f };
            var m = new float[5][];
            for (int i = 0; i < 5; i++)
            {
                m[i] = new float[5];
                for (int j = 0; j < 5; j++)
                    m[i][j] = (i == j ? (i < 3 ? 1 - amount : 1) : 0) + (i < 3 && j < 3 ? amount * w[i] : 0);
            }
            var result = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(result))
            using (var attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(new ColorMatrix(m));
                g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
            return result;
        }
    }
}
