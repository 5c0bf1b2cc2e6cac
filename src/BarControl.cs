/*
 * Button drawn as a vertical level bar. BarHeight sets how many pixels at the bottom are filled in
 * ForeColor, and the rest is a dark grey panel. State picks which of three images is shown as the
 * button's Image. Every property setter repaints, and the hit-test override lets mouse input fall
 * through to windows beneath.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using CalvoRix.Properties;

namespace CalvoRix {
    public class BarControl : Button {
        public BarControl() {
        }

        /// <summary>
        /// Height in pixels of the filled bar, measured up from the bottom of the client area;
        /// OnPaint uses it for every shape it draws.
        /// </summary>
        int _barHeight = 0;


        /* bar height*/
        [
        Category("Appearance"),
        Description("Bar height"),
        DefaultValue(0),
        Bindable(true)]
        public int BarHeight {
            get {
                return _barHeight;
            }
            set {
                _barHeight = value;
                this.Invalidate();
            }
        }

        byte _state = 0;
        
        /* state*/
        [
        Category("Appearance"),
        Description("State"),
        DefaultValue(0),
        Bindable(true)]
        public byte State {
            get {
                return _state; 
            }
            set {
                // Image is switched only when State changes, so setting Image0, Image1 or Image2
                // alone leaves the shown Image as it was; values above 2 keep the previous Image.
                if(_state != value) {
                    _state = value;
                    switch(_state) {
                        case 0: this.Image = _image0; break;
                        case 1: this.Image = _image1; break;
                        case 2: this.Image = _image2; break;
                    }
                    this.Invalidate();
                }
            }
        }

        Image _image0 = null;
        /* image0*/
        [
        Category("Appearance"),
        Description("Image0"),
        DefaultValue(null),
        Bindable(true)]
        public Image Image0 {
            get {
                return _image0;
            }
            set {
                _image0 = value;
                this.Invalidate();
            }
        }


        Image _image1 = null;
        /* image1*/
        [
        Category("Appearance"),
        Description("Image1"),
        DefaultValue(null),
        Bindable(true)]
        public Image Image1 {
            get {
                return _image1;
            }
            set {
                _image1 = value;
                this.Invalidate();
            }
        }

        Image _image2 = null;
        /* image2*/
        [
        Category("Appearance"),
        Description("Image2"),
        DefaultValue(null),
        Bindable(true)]
        public Image Image2 {
            get {
                return _image2;
            }
            set {
                _image2 = value;
                this.Invalidate();
            }
        }


        protected override void OnPaint(PaintEventArgs e) {
            this.OnPaintBackground(e);

            // Fills the area above the bar, inset by 1 pixel: with Height 100 and BarHeight 30
            // this covers rows 1 to 68.
            Pen borderPen = new Pen(Color.FromArgb(44,44,44), 1f);
            e.Graphics.FillRectangle(borderPen.Brush, new Rectangle(ClientRectangle.X + 1,
                ClientRectangle.Y + 1,
                ClientRectangle.Width - 2,
                ClientRectangle.Height - _barHeight - 2
                ));
            borderPen.Dispose();

            Pen borderPen1 = new Pen( Color.FromArgb( 50, 50, 50), 1f);
            e.Graphics.DrawRectangle(borderPen1, ClientRectangle);
            borderPen1.Dispose();


            // Translucent bar fill at alpha 166 in ForeColor, inset 2 pixels at each side; in the
            // same example it spans rows 71 to 98, inside the outline drawn next from row 70 to
            // 99.
            Pen barPen = new Pen(Color.FromArgb( 166, ForeColor.R, ForeColor.G, ForeColor.B ), 1f);
            e.Graphics.FillRectangle(barPen.Brush, new Rectangle(ClientRectangle.X + 2,
                ClientRectangle.Height - _barHeight + 1,
                ClientRectangle.Width - 4,
                _barHeight - 2
                ));
            barPen.Dispose();

            Pen barPen1 = new Pen(ForeColor, 1f);
            e.Graphics.DrawRectangle(barPen1
                , ClientRectangle.X + 1
                , ClientRectangle.Height - _barHeight
                , ClientRectangle.Width - 3
                , _barHeight - 1);
            barPen1.Dispose();

            // Image is drawn at its own size, with its left edge just left of the horizontal
            // centre and its bottom on the control's bottom edge.
            if(Image != null) {
                Bitmap icon = new Bitmap(Image);
                e.Graphics.DrawImage(icon, ClientRectangle.X + ClientRectangle.Width / 2 - 1, ClientRectangle.Height - icon.Height);
                icon.Dispose();
            }

            /* icon.*/
            // Each read of the resource makes a new bitmap, so it is disposed as well as its copy.
            Bitmap barWhiteDotRes = CalvoRix.Properties.Resources.barWhiteDot;
            Bitmap barWhiteDot = new Bitmap(barWhiteDotRes);
            // The dot sits 9 pixels in from the right and 3 pixels below the bar's top edge, so it
            // moves up and down with BarHeight.
            e.Graphics.DrawImage(barWhiteDot, ClientRectangle.X + ClientRectangle.Width - 9, ClientRectangle.Height - _barHeight + 3);
            barWhiteDot.Dispose();
            barWhiteDotRes.Dispose();
        }


        /// <summary>
        /// Returns HTTRANSPARENT for the hit-test message, so mouse hits go to the window beneath
        /// instead of this button.
        /// </summary>
        protected override void WndProc(ref Message m) {
            if(m.Msg == 0x0084) {
                m.Result = (IntPtr)(-1);
                return;
            }
            base.WndProc(ref m);
        }
    }
}
