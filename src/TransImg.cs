/*
 * Picture box that can imitate transparency by painting, inside its own bounds, what its parent
 * and the siblings behind it show. It can also let mouse input pass through. Both features are off
 * until set, and each setter invalidates so the change shows on the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalvoRix
{
    class TransImg : PictureBox 
    {
        private bool _transparentbg;
        private bool _transparentaction;

        [Description("Transparent BG")]
        [Bindable(true)]
        [DefaultValue(typeof(bool), "false")]
        [Category("Appearance")]
        public bool transparentBG
        {
            get { return _transparentbg; }
            set
            {
                _transparentbg = value;
                Invalidate();
            }
        }

        [DefaultValue(typeof(bool), "false")]
        [Description("Transparent Action")]
        [Bindable(true)]
        [Category("Appearance")]
        public bool transparentAction
        {
            get { return _transparentaction; }
            set
            {
                _transparentaction = value;
                Invalidate();
            }
        }

        protected override void WndProc(ref Message m)
        {
            // 0x84 is WM_NCHITTEST; answering -1 (HTTRANSPARENT) sends the mouse to the window
            // beneath.
            if (_transparentaction && m.Msg == 0x84)
            {
                m.Result = new IntPtr(-1);
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_transparentbg && Parent != null)
            {
                // Shifting by minus this control's position lets the parent paint in its own
                // coordinates, so the area under this control lands at 0,0.
                float dx = -Left;
                float dy = -Top;
                e.Graphics.TranslateTransform(dx, dy);
                using (PaintEventArgs pea = new PaintEventArgs(e.Graphics, e.ClipRectangle))
                {
                    InvokePaintBackground(Parent, pea);
                    InvokePaint(Parent, pea);
                }
                e.Graphics.TranslateTransform(-dx, -dy);
                // A higher child index is lower in z-order, so this walks the siblings behind this
                // control from back to front.
                int ndx = Parent.Controls.GetChildIndex(this);
                Rectangle myrect = new Rectangle(Left, Top, Width, Height);
                for (int i = Parent.Controls.Count - 1; i > ndx; i--)
                {
                    Control c = Parent.Controls[i];
                    // Zero-sized controls are skipped because a Bitmap cannot have zero width or
                    // height.
                    if (c.Visible && c.Width != 0 && c.Height != 0 && myrect.IntersectsWith(new Rectangle(c.Left, c.Top, c.Width, c.Height)))
                    {
                        Bitmap bmp = new Bitmap(c.Width, c.Height, e.Graphics);
                        c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
                        // A sibling at 100,50 under this control at 80,40 is drawn at 20,10.
                        dx = c.Left - Left;
                        dy = c.Top - Top;
                        e.Graphics.TranslateTransform(dx, dy);
                        e.Graphics.DrawImageUnscaled(bmp, new Point(0, 0));
                        e.Graphics.TranslateTransform(-dx, -dy);
                        bmp.Dispose();
                    }
                }
                if (this.BackgroundImage != null)
                    e.Graphics.DrawImage(this.BackgroundImage, this.ClientRectangle);
                // Image and Paint handlers go on top, as for an opaque picture box.
                base.OnPaint(e);
            }
            else
                base.OnPaint(e);
        }
    }
}
