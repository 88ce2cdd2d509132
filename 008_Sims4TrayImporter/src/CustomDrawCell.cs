using Eto.Drawing;
using Eto.Forms;
using System.Linq;

namespace Sims4TrayImporter
{
    /// <summary>
    /// A custom draw cell that allows you to customize which image to draw from the item.
    /// </summary>
    /// <remarks>
    /// Note that by default, it will draw the small thumbnail of the item as a <see cref="TrayItemModelView"/>
    /// if no image is provided.
    /// </remarks>
    public class CustomDrawCell : DrawableCell
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomDrawCell"/> class.
        /// </summary>
        public CustomDrawCell()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomDrawCell"/> class with a column index to pick the image from.
        /// </summary>
        /// <param name="column">Column of the cell to pick the item's image from</param>
        public CustomDrawCell(int column)
        {
            // Picks the image from the given column of the row item.
            Binding = new ColumnBinding<Image>(column);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomDrawCell"/> class with a property name to use to get the image from.
        /// </summary>
        /// <param name="property">Name of the property to use to pick the image from</param>
        public CustomDrawCell(string property)
        {
            // Picks the image from the named property of the row item.
            Binding = new PropertyBinding<Image>(property, true);
        }

        /// <summary>
        /// Gets or sets the binding to retrieve the image, or specify null to use the default.
        /// </summary>
        /// <value>The binding to the image.</value>
        public IIndirectBinding<Image> Binding { get; set; }

        /// <summary>
        /// WinForms draws into an off-screen bitmap then blits it; other platforms draw straight
        /// onto the cell graphics.
        /// </summary>
        protected override void OnPaint(CellPaintEventArgs e)
        {
            // An empty clip area has nothing to draw, and an empty bitmap cannot be created from
            // it.
            if (e.ClipRectangle.IsEmpty)
                return;

            bool fallback = false;

            if (Platform.IsWinForms)
            {
                // The bitmap is local to the clip area, so offsets below are relative to its
                // top-left corner.
                Bitmap backBuffer = new Bitmap(Size.Round(e.ClipRectangle.Size), PixelFormat.Format32bppRgba);

                using (Graphics gBackBuffer = new Graphics(backBuffer))
                {
                    // The background is painted by hand because the image covers the bitmap,
                    // hiding the row's normal selection color.
                    if (e.CellState == CellStates.Selected)
                    {
                        using (SolidBrush brushSelected = new SolidBrush(Color.FromRgb(0x3399FF)))
                            gBackBuffer.Clear(brushSelected);
                    }
                    else
                    {
                        using (SolidBrush brushNormal = new SolidBrush(Colors.White))
                            gBackBuffer.Clear(brushNormal);
                    }

                    // always use the image
                    try
                    {
                        Image image = null;

                        if (Binding != null)
                            image = Binding.GetValue(e.Item);

                        if (image == null)
                            image = (e.Item as TrayItemModelView).ThumbnailSmallImage;

                        if (image != null)
                        {
                            RectangleF imageRect = e.ClipRectangle;
                            // Leaves a 2-pixel margin on each side, e.g. a 64x64 clip scales the
                            // image into 60x60.
                            imageRect.Inflate(-2, -2);

                            // UniformToFill may make one side larger than the box; the negative
                            // offset then centers the overflow.
                            Size scaled = PictureBox.GetScaledSize(image.Size, (int)imageRect.Width, (int)imageRect.Height, PictureBoxStretchMode.UniformToFill);
                            // Centers within the clip size, e.g. a 60x40 scaled image in a 64x64
                            // cell starts at (2, 12).
                            Point pt = new Eto.Drawing.Point(((int)e.ClipRectangle.Width - scaled.Width) / 2, ((int)e.ClipRectangle.Height - scaled.Height) / 2);

                            e.Graphics.SetClip(e.ClipRectangle);
                            gBackBuffer.DrawImage(image, new RectangleF(pt, scaled));
                        }
                        else
                        {
                            fallback = true;
                        }
                    }
                    catch
                    {
                        fallback = true;
                    }
                }

                if (backBuffer != null)
                {
                    // Copies the finished bitmap to the real cell position in one draw.
                    e.Graphics.DrawImage(backBuffer, e.ClipRectangle);
                    backBuffer.Dispose();
                }
            }
            else
            {
                // always use the image
                try
                {
                    Image image = null;

                    if (Binding != null)
                        image = Binding.GetValue(e.Item);

                    if (image == null)
                        image = (e.Item as TrayItemModelView).ThumbnailSmallImage;

                    if (image != null)
                    {
                        RectangleF imageRect = e.ClipRectangle;
                        // Only WPF gets the 2-pixel margin on this path.
                        if (this.Platform.IsWpf)
                        {
                            imageRect.Inflate(-2, -2);
                        }

                        Size scaled = PictureBox.GetScaledSize(image.Size, (int)imageRect.Width, (int)imageRect.Height, PictureBoxStretchMode.UniformToFill);
                        Point pt = new Eto.Drawing.Point(((int)e.ClipRectangle.Width - scaled.Width) / 2, ((int)e.ClipRectangle.Height - scaled.Height) / 2);
                        
                        // Outside WPF the cell graphics is not offset to the cell, so the cell's
                        // origin is added and drawing is clipped to the cell.
                        if (!this.Platform.IsWpf)
                        {
                            pt.X += (int)e.ClipRectangle.X;
                            pt.Y += (int)e.ClipRectangle.Y;
                            e.Graphics.SetClip(imageRect);
                        }

                        e.Graphics.DrawImage(image, new RectangleF(pt, scaled));
                    }
                    else
                    {
                        fallback = true;
                    }
                }
                catch
                {
                    fallback = true;
                }
            }

            // No image or a drawing error marks the cell with a red outline.
            if (fallback)
            {
                RectangleF fallbackRect = e.ClipRectangle;
                // Shrinks by one pixel so the right and bottom edges of the outline fall inside
                // the cell.
                fallbackRect.Width -= 1;
                fallbackRect.Height -= 1;

                e.Graphics.DrawRectangle(Colors.Red, fallbackRect);
            }

            base.OnPaint(e);
        }
    }
}
