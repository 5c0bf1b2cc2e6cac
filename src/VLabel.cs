/*
 * Paints NewText rotated by RotateAngle degrees about the label's centre, before the base label
 * paints its own content.
 */
namespace CalvoRix
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    class VLabel : Label
    {
        public int RotateAngle { get; set; }

        public String NewText { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Brush brush = new SolidBrush(this.ForeColor);
            // Integer halves put the origin at the centre, so the text's top-left corner, not its
            // middle, is what sits there.
            e.Graphics.TranslateTransform(this.Width / 2, this.Height / 2);
            e.Graphics.RotateTransform(this.RotateAngle);
            e.Graphics.DrawString(this.NewText, this.Font, brush, 0, 0);
            brush.Dispose();
            base.OnPaint(e);
        }
    }
}
