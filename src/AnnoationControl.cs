/*
 * Floating annotation that shows a date, a value and its unit over a background image. After
 * setting the texts, callers call txtFix to recentre the value and unit. Mouse hits pass through
 * the control, and the screen behind it is painted under the image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvoRix {
    public partial class AnnoationControl : UserControl {
        public AnnoationControl() {
            InitializeComponent();
        }

        public void setDate(string txt) { dateTxt.Text = txt; }
        public void setUnit(string txt) { unitTxt.Text = txt; }
        public void setData(string txt) { dataTxt.Text = txt; }

        /// <summary>
        /// Centres value and unit as one group that overlaps by 8 pixels: with widths 32 and 39 in
        /// a 164-wide control, value starts at (164-71+8)/2=50 and unit at 74.
        /// </summary>
        public void txtFix() {

            if(unitTxt.Width + dataTxt.Width - 8 <= this.Width) {
                dataTxt.Left = (this.Width - (unitTxt.Width +dataTxt.Width) + 8)/2;
                unitTxt.Left = dataTxt.Left + dataTxt.Width - 8;
            } else {
                unitTxt.Left = this.Width;
                dataTxt.Left = 0;
            }

        }

        /// <summary>
        /// Answers the hit-test message with HTTRANSPARENT, so clicks go to whatever lies beneath.
        /// </summary>
        protected override void WndProc(ref Message m) {
            if(m.Msg == 0x0084) {
                m.Result = (IntPtr)(-1);
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Copies the screen pixels behind the control so its image appears over them.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e) {
            Rectangle bounds = this.Bounds;
            Point p = this.PointToScreen(Point.Empty);
            using(Bitmap bmp = new Bitmap(bounds.Width, bounds.Height)) {
                using(Graphics g = Graphics.FromImage(bmp))
                    g.CopyFromScreen(p, Point.Empty, bounds.Size);
                e.Graphics.DrawImage(bmp, new Point(0, 0));
            }

            if(BackgroundImage != null) {
                e.Graphics.DrawImage(BackgroundImage, this.ClientRectangle);
            }
        }
    }
}
