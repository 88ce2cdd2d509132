using System;
using System.Drawing;

namespace Sims4TrayImporter.Drawing
{
    /// <summary>
    /// Sizes and places an image inside an area by the stretch modes of ImageBox.cs.
    /// </summary>
    public static class ImageStretcher
    {
        /// <summary>
        /// The size the image is drawn at inside the area.
        /// </summary>
        public static Size CalcDrawingSize(Size imageSize, Size areaSize, ImageStretchMode mode, ImageStretchDirection direction)
        {
            if (imageSize.Width <= 0 || imageSize.Height <= 0)
                return Size.Empty;

            double scaleX = (double)areaSize.Width / imageSize.Width;
            double scaleY = (double)areaSize.Height / imageSize.Height;
            switch (mode)
            {
                case ImageStretchMode.None:
                    return imageSize;
                case ImageStretchMode.Uniform:
                    scaleX = scaleY = Math.Min(scaleX, scaleY);
                    break;
                case ImageStretchMode.UniformToFill:
                    scaleX = scaleY = Math.Max(scaleX, scaleY);
                    break;
            }
            if ((direction == ImageStretchDirection.DownOnly && scaleX > 1) || (direction == ImageStretchDirection.UpOnly && scaleX < 1))
                scaleX = 1;
            if ((direction == ImageStretchDirection.DownOnly && scaleY > 1) || (direction == ImageStretchDirection.UpOnly && scaleY < 1))
                scaleY = 1;
            return new Size((int)Math.Round(imageSize.Width * scaleX), (int)Math.Round(imageSize.Height * scaleY));
        }

        /// <summary>
        /// The offset that centres a drawing of the given size in the area (negative where it overflows).
        /// </summary>
        public static Point CalcDrawingOffset(Size drawingSize, Size areaSize)
        {
            return new Point((areaSize.Width - drawingSize.Width) / 2, (areaSize.Height - drawingSize.Height) / 2);
        }

        /// <summary>
        /// Draws the image stretched and centred in the rectangle, clipped to it.
        /// </summary>
        public static void DrawImageStretched(Graphics graphics, Image image, Rectangle rect, ImageStretchMode mode, ImageStretchDirection direction)
        {
            var size = CalcDrawingSize(image.Size, rect.Size, mode, direction);
            var offset = CalcDrawingOffset(size, rect.Size);
            var clip = graphics.Clip;
            graphics.SetClip(rect);
            graphics.DrawImage(image, new Rectangle(rect.X + offset.X, rect.Y + offset.Y, size.Width, size.Height));
            graphics.Clip = clip;
        }
    }
}
