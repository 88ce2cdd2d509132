/*
 * Paints one grid row per tray item: a thumbnail in a 74-pixel column at the left, the name in
 * bold, the type right-aligned on the same line, and creator and modified text on two lines below.
 * Text colours depend on whether the row is selected while both the grid and its window have
 * focus, and installed items use grey text. Every paint step sits inside catch blocks, so a
 * failure leaves the row partly drawn and the base painting still runs.
 */
using System;
using Eto.Drawing;
using Eto.Forms;

namespace  Sims4TrayImporter.Forms
{
    /// <summary>
    /// Cell custom painter for TrayItems
    /// </summary>
	public class TrayItemCell :  	DrawableCell
	{
		/// <summary>
		/// The grid is used only for the focus check; the parameterless constructor leaves it null,
		/// so those cells always paint with unfocused colours.
		/// </summary>
		public TrayItemCell(Grid grid) {
            this.Grid = grid;
        }
        public TrayItemCell() { }


        public Grid Grid { get; private set; }

		protected override void OnPaint(CellPaintEventArgs e)
		{
            try
            {
                var item = e.Item as TrayItemModelView;
                if (item != null)
                {
                    Color fc, hc;
                    bool hasFocus;
                    try
                    {
                        // Both the grid and its parent window must have focus; any exception while
                        // reading them counts as no focus.
                        hasFocus = Grid != null && Grid.HasFocus && Grid.ParentWindow.HasFocus;
                    }
                    catch
                    {
                        hasFocus = false;
                    }
                    // The state must equal Selected exactly, so a Selected value combined with
                    // other flags takes the else branch.
                    if (e.CellState == (CellStates.Selected) && hasFocus)
                    {
                        fc = (item.IsInstalled ? Color.FromRgb(0xEBEBEB) : Colors.White);
                        hc = Colors.LightGrey;
                    }
                    else
                    {
                        fc = (item.IsInstalled ? Color.FromRgb(0x8D8D8D) : Colors.Black);
                        hc = Colors.DarkGray;
                    }

                    var baseFont = Eto.Drawing.SystemFonts.Label();
                    var smallFont = new Font(baseFont.Family, baseFont.Size - 2.0f, FontStyle.None);
                    var boldFont = new Font(baseFont.Family, baseFont.Size, FontStyle.Bold);

                    // Text starts 85 pixels in: 5 for the thumbnail margin, 74 for the thumbnail
                    // and the rest as a gap.
                    float px = e.ClipRectangle.X + 80f + 5;
                    float py = e.ClipRectangle.Y + 1;
                    e.Graphics.DrawText(boldFont, fc, px, py, item.Name);
                    SizeF size = e.Graphics.MeasureString(smallFont, item.Type);
                    // Subtracting the small font's ascent from the bold one aligns both texts on
                    // the same baseline.
                    e.Graphics.DrawText(smallFont, hc, e.ClipRectangle.Right - 5 - size.Width, py + boldFont.Ascent -smallFont.Ascent, item.Type);
                    // A negative line height is made positive without the 4-pixel gap; a positive
                    // one gets 4 added, for example 15 becomes 19.
                    py += ((boldFont.LineHeight < 0f) ? boldFont.LineHeight * -1 : boldFont.LineHeight + 4);
                    e.Graphics.DrawText(baseFont, hc, px, py, item.CurrentCreator);
                    py += ((baseFont.LineHeight < 0f) ? baseFont.LineHeight * -1 : baseFont.LineHeight + 4);
                    e.Graphics.DrawText(baseFont, hc, px, py, item.LastModifiedText);

                    // The thumbnail box is 74 wide and inset by 2 pixels at top and bottom, so it
                    // follows the row height.
                    var imgRect = new RectangleF(e.ClipRectangle.X + 5, e.ClipRectangle.Y+2, 74, e.ClipRectangle.Height-4);
                    try
                    {
                        e.Graphics.ImageInterpolation = ImageInterpolation.High;
                        e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;

                       e.Graphics.SetClip(imgRect);
                        var img = item.ThumbnailCollection.DefaultThumbnail.SmallImage;
                        // UniformToFill scales the image to cover the box; centring it and
                        // clipping to the box crops the overflow evenly on both sides.
                        var scale = PictureBox.GetScaledSize(img.Size, (int)imgRect.Width, (int)imgRect.Height, PictureBoxStretchMode.UniformToFill);
                        RectangleF dst = new RectangleF(imgRect.X + (imgRect.Width - scale.Width) / 2, imgRect.Y + (imgRect.Height - scale.Height) / 2, scale.Width, scale.Height);
                        e.Graphics.DrawImage(img, dst);
                        e.Graphics.DrawText(baseFont, fc, px, py, "image");
                    }
                    catch { }
                    // The clip is reset outside the inner try, so it is cleared even when drawing
                    // the thumbnail throws.
                    e.Graphics.ResetClip();

                }
            } catch
            {

            }
            base.OnPaint(e);
		}
		
	}
}
