/*
 * Supplies two owner-drawn WinForms pieces: a button that paints its own face and a grid column
 * whose cells show a check image beside text. The button first lays down a background. That is
 * either the standard one or a copy of whatever the parent and the siblings behind it would paint
 * there. It then draws an optional shadow, then either plain text placed by TextAlign or a glowing
 * path, and finally stretches Image over the whole client area. Every property setter stores its
 * value and calls Invalidate, so each change shows on the next paint.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.ComponentModel;

namespace CalvoRix
{
    // Controls
    public class CustomButton : Button
    {
        #region Properties
        /// <summary>
        /// These initial values are the real defaults; the DefaultValue attributes below only tell
        /// the designer which values count as unchanged and set nothing themselves.
        /// </summary>
        private bool _drawShadow = false;
        private bool _drawGlow = false;
        private Color _shadowColor = Color.Black;
        private float _glowWidth = 10;
        private int _glowFontHeight = 10;
        /// <summary>
        /// The shadow offsets are added on top of textXOffset and textYOffset, so the shadow
        /// follows the text and is then shifted by these amounts.
        /// </summary>
        private float _yOffset = 0;
        private float _xOffset = 0;
        private float _textXOffset = 0;
        private float _textYOffset = 0;
        private bool _transparentbg = false;

        [Bindable(true), DefaultValue(typeof(bool), "false"), Description("Glowing On/Off"), Category("Glowing")]
        public bool drawGlow
        {
            set { _drawGlow = value; this.Invalidate(); }
            get { return _drawGlow; }
        }

        [DefaultValue(10), Description("Glowing width"), Bindable(true), Category("Glowing")]
        public float glowWidth
        {
            set { _glowWidth = value; this.Invalidate(); }
            get { return _glowWidth; }
        }

        [DefaultValue(10), Bindable(true), Description("Glowing font height"), Category("Glowing")]
        public int glowFontHeight
        {
            set { _glowFontHeight = value; this.Invalidate(); }
            get { return _glowFontHeight; }
        }

        [Bindable(true), DefaultValue(typeof(bool), "false"), Description("Shadow On/Off"), Category("Shadow")]
        public bool drawShadow
        {
            set { _drawShadow = value; this.Invalidate(); }
            get { return _drawShadow; }
        }

        [Bindable(true), DefaultValue(typeof(Color), "Black"), Description("Shadow color"), Category("Shadow")]
        public Color shadowColor
        {
            set { _shadowColor = value; this.Invalidate(); }
            get { return _shadowColor; }
        }

        [Bindable(true), DefaultValue(0), Description("Shadow x offset"), Category("Shadow")]
        public float xOffset
        {
            set { _xOffset = value; this.Invalidate(); }
            get { return _xOffset; }
        }

        [Bindable(true), DefaultValue(0), Description("Shadow y offset"), Category("Shadow")]
        public float yOffset
        {
            set { _yOffset = value; this.Invalidate(); }
            get { return _yOffset; }
        }

        [Bindable(true), DefaultValue(0), Description("Text x offset"), Category("Appearance")]
        public float textXOffset
        {
            set { _textXOffset = value; this.Invalidate(); }
            get { return _textXOffset; }
        }

        [Bindable(true), DefaultValue(0), Description("Text y offset"), Category("Appearance")]
        public float textYOffset
        {
            set { _textYOffset = value; this.Invalidate(); }
            get { return _textYOffset; }
        }

        [Bindable(true), DefaultValue(typeof(bool), "false"), Description("Transparent BG"), Category("Appearance")]
        public bool transparentBG
        {
            set { _transparentbg = value; this.Invalidate(); }
            get { return _transparentbg; }
        }
        #endregion
        
        private void PaintBackground(PaintEventArgs e)
        {
            //Draw the background from the parent
            //Translate the graphics object to the buttons position,
            //because the buttons parent will draw itself in it's own coordinates.
            //Therfore we need to move the area we will recieve from the parent.

            if (this.Parent != null)
            {
                float tx = -this.Left;
                float ty = -this.Top;
                // For a button at (10, 20), the parent's point (10, 20) is drawn at this button's
                // (0, 0).
                e.Graphics.TranslateTransform(tx, ty);
                using (PaintEventArgs pe = new PaintEventArgs(e.Graphics, e.ClipRectangle))
                {
                    // Both the background and the foreground painting of the parent are invoked,
                    // so whatever the parent draws in either step shows through behind the button.
                    InvokePaintBackground(this.Parent, pe);
                    InvokePaint(this.Parent, pe);
                }

                // The shift is undone before siblings are drawn, because DrawSiblingControls
                // applies its own per-sibling offsets from an untranslated origin.
                e.Graphics.TranslateTransform(-tx, -ty);

                //Most of the time the parent will be a container like a 
                //groupbox or a panel. Therefore we also need to draw 
                //any controls within this container.
                int index = this.Parent.Controls.GetChildIndex(this);
                // GetChildIndex gives this button's place in z-order, where index 0 is frontmost,
                // so siblings with higher indices are the ones lying behind it.
                DrawSiblingControls(e, index);
            }

            // BackgroundImage is stretched over the client area on top of the copied backdrop, and
            // it is drawn even when there is no parent.
            if (this.BackgroundImage != null)
                e.Graphics.DrawImage(this.BackgroundImage, this.ClientRectangle);
        }

        /// <summary>
        /// Draws each sibling behind this button, walking from the highest index (rearmost) down to
        /// just past the button's own index, so nearer siblings overwrite farther ones where they
        /// overlap.
        /// </summary>
        private void DrawSiblingControls(PaintEventArgs e, int index)
        {
            // The bounds are in the parent's coordinates, so they can be compared directly with
            // the siblings' Left and Top.
            Rectangle bounds = new Rectangle(this.Left, this.Top, this.Width, this.Height);
            for (int n = this.Parent.Controls.Count - 1; n > index; n--)
            {
                Control c = this.Parent.Controls[n];

                // Hidden siblings, ones that do not overlap the button, and zero-width or
                // zero-height ones are skipped; a Bitmap cannot be created with a zero dimension.
                if (c.Visible && c.Width != 0 && c.Height != 0 && bounds.IntersectsWith(new Rectangle(c.Left, c.Top, c.Width, c.Height)))
                {
                    using (Bitmap bmp = new Bitmap(c.Width, c.Height, e.Graphics))
                    {
                        c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
                        // The offset of the sibling relative to this button: a sibling at (30, 40)
                        // with the button at (10, 10) is drawn at (20, 30), and negative values
                        // place it partly past the left or top edge.
                        int tx = c.Left - this.Left;
                        int ty = c.Top - this.Top;
                        e.Graphics.TranslateTransform(tx, ty);
                        e.Graphics.DrawImageUnscaled(bmp, new Point(0, 0));
                        e.Graphics.TranslateTransform(-tx, -ty);
                    }
                }
            }
        }

        /// <summary>
        /// base.OnPaint is never called, so the standard button face, border and text are not
        /// drawn; everything visible comes from the layers below, each painted over the previous
        /// one.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!_transparentbg)
            {
                base.OnPaintBackground(e);
            }
            else
            {
                PaintBackground(e);
            }

            if (this.Text != null)
            {
                // Only the measured width is used for horizontal placement in the shadow and plain
                // branches; vertical placement uses Font.Height, and both operands there are int,
                // so halving truncates: a client height of 30 with a font height of 15 gives 7.
                SizeF sizeF = e.Graphics.MeasureString(this.Text, this.Font);
                e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;

                //Set the text on the right place
                if (_drawShadow == true)
                {
                    // The shadow is drawn before the text, so the text covers it and only the
                    // offset part stays visible.
                    SolidBrush shadowBrush = new SolidBrush(this._shadowColor);
                    // Only MiddleCenter and MiddleRight are told apart; every other TextAlign
                    // value, top and bottom ones included, is drawn at x 0 and centered
                    // vertically. With a client width of 100 and a text width of 40, the centered
                    // x is 30 and the right-aligned x is 60, before offsets.
                    if (this.TextAlign == ContentAlignment.MiddleCenter)
                    {
                        e.Graphics.DrawString(this.Text, this.Font, shadowBrush, ((this.ClientSize.Width - sizeF.Width) / 2 + _xOffset + textXOffset), (this.ClientSize.Height - this.Font.Height) / 2 + _yOffset + textYOffset);
                    }
                    else if (this.TextAlign == ContentAlignment.MiddleRight)
                    {
                        e.Graphics.DrawString(this.Text, this.Font, shadowBrush, (this.ClientSize.Width - sizeF.Width) + _xOffset + textXOffset, (this.ClientSize.Height - this.Font.Height) / 2 + _yOffset + textYOffset);
                    }
                    else
                    {
                        e.Graphics.DrawString(this.Text, this.Font, shadowBrush, 0 + _xOffset + textXOffset, (this.ClientSize.Height - this.Font.Height) / 2 + _yOffset + textYOffset);
                    }
                    shadowBrush.Dispose();
                }

                // The glow branch ignores TextAlign: the path is always centered on the measured
                // size and uses the glowFontHeight em size in regular style. The final text is
                // this path filled in ForeColor rather than a DrawString with Font.
                if (drawGlow == true)
                {
                    //Set the text to glow
                    Bitmap glowBMP = new Bitmap(this.ClientSize.Width / 5, this.ClientSize.Height / 5);
                    GraphicsPath glowPath = new GraphicsPath();
                    glowPath.AddString(this.Text, this.Font.FontFamily, (int)FontStyle.Regular, _glowFontHeight, new Point((int)((this.ClientSize.Width - sizeF.Width) / 2 + textXOffset), (int)((this.ClientSize.Height - sizeF.Height) / 2 + textYOffset)), StringFormat.GenericTypographic);
                    Graphics glowGraphics = Graphics.FromImage(glowBMP);
                    // Scales everything by one fifth so the path fits a bitmap a fifth of the
                    // client size; for a 200 by 50 client the glow is drawn into 40 by 10 pixels.
                    // Stretching that small image back over the client rectangle with bicubic
                    // interpolation blurs the stroke into a soft halo.
                    Matrix matrix = new Matrix(0.2f, 0, 0, 0.2f, -0.2f, -0.2f);
                    glowGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                    glowGraphics.Transform = matrix;
                    // The pen is semi-transparent white (alpha 75); the wide stroke plus the fill
                    // give the halo its spread, which grows with glowWidth.
                    Pen p = new Pen(System.Drawing.Color.FromArgb(75, 255, 255, 255), _glowWidth);
                    glowGraphics.DrawPath(p, glowPath);
                    glowGraphics.FillPath(p.Brush, glowPath);
                    p.Dispose();

                    glowGraphics.Dispose();
                    matrix.Dispose();
                    // Resetting to identity puts the stretched glow and the filled path in plain
                    // client coordinates, whatever transform the Graphics carried in.
                    e.Graphics.Transform = new Matrix(1, 0, 0, 1, 0, 0);
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    e.Graphics.DrawImage(glowBMP, this.ClientRectangle, 0, 0, glowBMP.Width, glowBMP.Height, GraphicsUnit.Pixel);
                    glowBMP.Dispose();

                    SolidBrush stringBrush = new SolidBrush(ForeColor);

                    // The path is filled after the glow so the crisp text sits on top of the
                    // blurred halo; glowPath is kept until here because its coordinates are full
                    // size and it is reused unscaled.
                    e.Graphics.FillPath(stringBrush, glowPath);

                    stringBrush.Dispose();
                    glowPath.Dispose();
                }
                else
                {
                    SolidBrush stringBrush = new SolidBrush(ForeColor);
                    if (this.TextAlign == ContentAlignment.MiddleCenter)
                    {
                        // Only the centered case clamps y at 0, so a font taller than the button
                        // starts at the top edge instead of above it; the other alignments can go
                        // negative.
                        float y = (this.ClientSize.Height - this.Font.Height) / 2 + textYOffset;
                        e.Graphics.DrawString(this.Text, this.Font, stringBrush, (this.ClientSize.Width - sizeF.Width) / 2 + textXOffset, y > 0 ? y : 0);
                    }
                    else if (this.TextAlign == ContentAlignment.MiddleRight)
                    {
                        e.Graphics.DrawString(this.Text, this.Font, stringBrush, (this.ClientSize.Width - sizeF.Width) + textXOffset, (this.ClientSize.Height - this.Font.Height) / 2 + textYOffset);
                    }
                    else
                    {
                        e.Graphics.DrawString(this.Text, this.Font, stringBrush, 0 + textXOffset, (this.ClientSize.Height - this.Font.Height) / 2 + textYOffset);
                    }
                    stringBrush.Dispose();
                }

                // Image is stretched over the whole client area above the text, and it is only
                // drawn when Text is not null.
                if (this.Image != null)
                    e.Graphics.DrawImage(this.Image, this.ClientRectangle);
            }
        }
    }


    /// <summary>
    /// A read-only column whose cells all come from the template below, so every cell draws itself
    /// as a check image plus a label.
    /// </summary>
    public sealed class DatagridViewCustomCheckboxColumn : DataGridViewColumn
    {
        public DatagridViewCustomCheckboxColumn()
        {
            this.CellTemplate = new DatagirdViewCustomCheckboxCell();
            this.ReadOnly = true;
        }

        public class DatagirdViewCustomCheckboxCell : DataGridViewTextBoxCell
        {
            /// <summary>
            /// base.Paint is not called, so the cell's whole face is whatever this method draws,
            /// regardless of paintParts or cellState.
            /// </summary>
            protected override void Paint(
                Graphics graphics,
                Rectangle clipBounds,
                Rectangle cellBounds,
                int rowIndex,
                DataGridViewElementStates cellState,
                object value,
                object formattedValue,
                string errorText,
                DataGridViewCellStyle cellStyle,
                DataGridViewAdvancedBorderStyle advancedBorderStyle,
                DataGridViewPaintParts paintParts
                )
            {
                // The value's first character is the state flag, "1" for on and anything else for
                // off, and the rest is the text; "1Alarm" draws a ticked box beside "Alarm". A
                // null, DBNull or empty value draws an unticked box with no text.
                string s = value as string ?? "";
                string txt = s.Length > 0 ? s.Substring(1) : s;
                bool state = s.StartsWith("1");
                // The text is measured only for vertical centering; its width is not used.
                SizeF TextSize = graphics.MeasureString(txt, this.InheritedStyle.Font);

                //Setting the backcolor of the cell
                using (var backBrush = new SolidBrush(this.InheritedStyle.BackColor))
                    graphics.FillRectangle(backBrush, cellBounds); // Deafult color

                //Drawing the cell bottom line
                graphics.FillRectangle(Brushes.LightGray, new Rectangle(cellBounds.X, cellBounds.Y + cellBounds.Height - 2, cellBounds.Width, 2));

                // The on or off image is picked from state, and both the copy and the source image
                // are disposed straight after drawing.
                Image image = state == true ? Properties.Resources.checkBoxOn : Properties.Resources.checkBoxOff;
                Bitmap bitmap = new Bitmap(image);
                // The image sits 20 pixels and the text 60 pixels right of the cell's left edge.
                // The image sits 18 pixels below the cell top.
                graphics.DrawImage(bitmap, cellBounds.X + 20, cellBounds.Y + 18);
                bitmap.Dispose();
                image.Dispose();

                // The text of a ticked cell uses the style's ForeColor; an unticked one is drawn
                // in mid grey (128, 128, 128).
                using (var brush = new SolidBrush(state ? this.InheritedStyle.ForeColor : Color.FromArgb(128, 128, 128)))
                {
                    // The text is centered vertically and then moved 3 pixels down: a cell height
                    // of 40 and a text height of 14 give a y of 13 + 3 = 16 below the cell top.
                    graphics.DrawString(txt, this.InheritedStyle.Font, brush, cellBounds.X + 60, cellBounds.Y + (cellBounds.Height - TextSize.Height) / 2 + 3);
                }
            }
        }
    }
}
