/*
 * A flat, auto-sized, left-aligned button that can draw a toggle switch at its right edge. When
 * ShowCheckBox and AutoCheck are both on, a click flips IsChecked before the Click event runs,
 * which raises IsCheckedChanged and repaints. Disabling the button greys its text to Silver, and
 * the button paints that text itself. Enabling it restores the earlier color. FlatStyle is hidden
 * from the designer and the property grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Sims4TrayImporter.Dialogs
{
    internal class SettingButton : Button
    {
        private bool _checked, _showCheckBox;
        private bool _autoCheck           = true;
        private Color previousForeColor;

        public SettingButton()
        {
            AutoSize = true;
            FlatAppearance.BorderSize = 0;
            FlatAppearance.BorderColor = Color.DarkGray;
            base.FlatStyle = FlatStyle.Flat;
            base.Padding   = new Padding(10, 5, 10, 5);
            base.TextAlign = ContentAlignment.MiddleLeft;
        }

        private static Padding _defaultPadding = new Padding(10, 5, 10, 5);

        protected override Padding DefaultPadding => base.DefaultPadding;
        #region Hidden System Properties

        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new FlatStyle FlatStyle
        {
            get => base.FlatStyle;
            set => base.FlatStyle = value;
        }
        /// <summary>
        /// This default matches the constructor's padding, so the designer serializes the padding
        /// only when it has been changed.
        /// </summary>
        [DefaultValue(typeof(Padding), "10,5,10,5")]
        public new Padding Padding
        {
            get => base.Padding;
            set => base.Padding = value;
        }
        [DefaultValue(ContentAlignment.MiddleLeft)]
        public override ContentAlignment TextAlign
        {
            get => base.TextAlign;
            set=>base.TextAlign = value;
        }

        #endregion


        [DefaultValue(true)]
        public bool AutoCheck
        {
            get => _autoCheck;
            set
            {
                if (value != _autoCheck)
                {
                    _autoCheck = value;
                    Invalidate();
                }
            }
        }

        [DefaultValue(false)]
        public bool IsChecked
        {
            get => _checked;
            set
            {
                if (value != _checked)
                {
                    _checked = value;
                    OnIsCheckedChanged(EventArgs.Empty);
                }
            }
        }

        [DefaultValue(false)]
        public bool ShowCheckBox
        {
            get => _showCheckBox;
            set
            {
                if (value != _showCheckBox)
                {
                    _showCheckBox = value;
                    Invalidate();
                }
            }
        }

        public event EventHandler IsCheckedChanged;
        /// <summary>
        /// Repaints after notifying, so the switch thumb moves to match the new state.
        /// </summary>
        protected virtual void OnIsCheckedChanged(EventArgs e)
        {
            IsCheckedChanged?.Invoke(this, e);
            Invalidate();
        }

        /// <summary>
        /// Toggling happens before base.OnClick, so Click handlers already see the new IsChecked
        /// value.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (ShowCheckBox && AutoCheck)
            {
                IsChecked = !IsChecked;
            }
            base.OnClick(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            if (!DesignMode)
            {
                if (!Enabled)
                {
                    // Back up the current forecolor and grey it out
                    previousForeColor = ForeColor;
                    // If the color is already Silver, nothing is reassigned.
                    if (previousForeColor != Color.Silver)
                    {
                        ForeColor = Color.Silver;
                    }
                }
                else
                {
                    // If the saved color equals the parent's, ResetForeColor makes the button
                    // inherit from its parent again instead of keeping a fixed copy. Otherwise the
                    // saved explicit color is put back.
                    if (previousForeColor == Parent?.ForeColor)
                    {
                        ResetForeColor();
                    }
                    else
                    {
                        ForeColor = previousForeColor;
                    }
                }
            }
            base.OnEnabledChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Enabled)
            {
                base.OnPaint(e);
            }
            else
            {
                // While disabled, the button paints its background and text itself in the current
                // Silver ForeColor and skips the base button drawing.
                e.Graphics.Clear(BackColor);
                var rect = new Rectangle(Point.Empty, this.Size);
                rect.X += Padding.Left+4;
                rect.Y += Padding.Top;
                // Example: a 200×30 button with padding 10,5,10,5 gets a text box at (14,5) sized
                // 188×20.
                rect.Width -=  Padding.Horizontal - 8;
                rect.Height -= Padding.Vertical;
                TextRenderer.DrawText(e.Graphics, Text, Font, rect, ForeColor
                    ,  TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis);
            }

            if (ShowCheckBox)
            {
                // Draw our own checkbox
                // background
                int width = 25;
                int height = 15;
                // The track is 25×15, placed inside the right padding and centered vertically. On
                // a 200×30 button it sits at (165,7).
                var checkbgRect = new Rectangle(Width - Padding.Right - width, (Height - height)/2, width, height);
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                // The track is filled Gray when the button is enabled and Silver when it is
                // disabled.
                SeldaZa.Drawing.GraphicsPathUtils.FillRoundedRectangle(e.Graphics
                    , Enabled ? Brushes.Gray : Brushes.Silver, 
                    checkbgRect, 3, true);
                // The thumb is a 13×13 square with one pixel of margin inside the track. On a
                // 200×30 button it sits at x 166 when unchecked and x 176 (165 + 12 − 1) when
                // checked, at y 8 in both cases.
                height -= 2;
                // thumb
                Rectangle checkthumbRect;
                if (IsChecked)
                {
                    checkthumbRect = new Rectangle(Width - Padding.Right - width + (width - height) -1, (Height - height)/2, height, height);
                }
                else
                {
                    checkthumbRect = new Rectangle(Width - Padding.Right - width + 1, (Height - height)/2, height, height);
                }
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                SeldaZa.Drawing.GraphicsPathUtils.FillRoundedRectangle(e.Graphics
                    , Brushes.WhiteSmoke, 
                    checkthumbRect, 2, true);
            }
        }
    }
}
