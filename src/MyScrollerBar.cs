/*
 * Paints over the base scroll bar with a light grey background and a darker rounded track, and
 * does not call the base paint, so the base knob is not drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace CalvoRix
{
    public class MyScrollerBar : VScrollBar
    {
        public MyScrollerBar()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            SolidBrush bgBrush = new SolidBrush(Color.FromArgb(239, 239, 239));
            e.Graphics.FillRectangle(bgBrush, new Rectangle(0, 0, Width, Height));
            bgBrush.Dispose();

            SolidBrush fgBrush = new SolidBrush(Color.FromArgb(200, 200, 200));
            // Each end cap is a circle Width - 3 across; with Width 15 each cap is 12 pixels,
            // inset 2 pixels from the top and bottom edges.
            int circleSize = Width - 3;
            e.Graphics.FillEllipse(fgBrush, 1, 2, circleSize, circleSize);
            e.Graphics.FillEllipse(fgBrush, 1, Height - circleSize - 2, circleSize, circleSize);
            // The rectangle starts half a cap down and joins the two caps.
            e.Graphics.FillRectangle(fgBrush, 2, circleSize / 2 + 2, Width - 4, Height - Width);
            Console.WriteLine("1: " + Value);
            fgBrush.Dispose();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MyScrollerBar
            // 
            this.DoubleBuffered = true;
            this.Name = "MyScrollerBar";
            this.ResumeLayout(false);
        }
    }
}
