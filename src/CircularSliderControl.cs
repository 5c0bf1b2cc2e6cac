/*
 * A round dial that turns a press or drag around a 300-degree arc into a value from 0.5 to 9.9 in
 * tenths, shows it in a label and passes it to ClickHandler. The mouse handlers turn the pointer
 * position into the shared angle field. AngleValue and OnPaint derive everything else from that
 * field: the tenths value, where the handle image sits and how much of the arc is lit. OnPaint
 * builds the lit arc pixel by pixel, copying the highlight bitmap where a white arc mask was drawn
 * and the background bitmap everywhere else.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CalvoRix
{
    /// <summary>
    /// CircularSliderControl
    /// </summary>
    public class CircularSliderControl : UserControl
    {
        /// <summary>
        /// Y
        /// </summary>
        const int Y_PADDING = 11;
        /// <summary>
        /// BAR
        /// </summary>
        const int BAR_WIDTH = 16;

        /// <summary>
        /// Delegate for get current value
        /// </summary>
        public event CircularSliderControlClickHandler ClickHandler;
        /// <summary>
        /// radius
        /// </summary>
        int radius;
        /// <summary>
        /// angle
        /// </summary>
       private int angle;
       /// <summary>
       /// if image is can be drag
       /// </summary>
       bool canDrag = false;
        /// <summary>
        /// Use the class to instance a circularSliderControl
        /// </summary>
        public CircularSliderControl()
        {
            InitializeComponent();
            //append event
            this.MouseDown += new MouseEventHandler(ControlMouseDown);
            this.MouseMove += new MouseEventHandler(ControlMouseMove);
            this.MouseUp += new MouseEventHandler(ControlMouseUp);


            // Must come after InitializeComponent, which sets the size; computed only here, so
            // with the designer width of 176 it is 88-16 = 72 for the life of the control.
            radius = (this.ClientSize.Width / 2) - BAR_WIDTH;

            valueTxt.Text = "0.5";
            // Angle 240 is the lower-left end of the arc, a sweep of 0, which matches the 0.5 put
            // in the label above.
            angle = 240;
        }

        /// <summary>
        /// Set/Get Angle's Value
        /// </summary>
        [Bindable(true), Category("Misc"), DefaultValue(typeof(int), "5"),
        Description("AngleValue")]
        public int AngleValue
        {
            get 
            {
                // angle runs counterclockwise from the positive x axis, and the sweep is how far
                // clockwise it lies from 240: angle 180 gives 60, and angle 300 (lower right)
                // gives 600-300 = 300, the full arc.
                int sweep = 240 - angle >= 0 ? 240 - angle : 600 - angle;
                // Maps sweep 0..300 linearly onto 0.5..9.9 and returns tenths, truncated: sweep 60
                // gives (1.88+0.5)*10 = 23.8, returned as 23.
                return (int)(((sweep * 9.4 / 300)+0.5)*10);
            }
            set
            {
                // Inverse of the getter, truncated toward zero: value 50 gives (5-0.5)*300/9.4 =
                // 143.6, so sweep 143 and angle 240-143 = 97.
                int sweep=(int)(((value/10f)-0.5) * 300/9.4);
                angle = 240 - sweep >= 0 ? 240 - sweep : 600 - sweep;
                valueTxt.Text = (value / 10f).ToString("0.0");
                this.Invalidate(); 
            }
        }

        /// <summary>
        /// Paint event handle
        /// </summary>
        /// <param name="e"></param>
        protected unsafe override void OnPaint(PaintEventArgs e)
        {
            // The handle child is placed before anything paints so it follows the current angle on
            // every repaint; a disabled dial then stops after the plain background.
            drawTheHandle();
            base.OnPaint(e);
            if (this.Enabled == false)
                return;
            using (Bitmap bg = Properties.Resources.circularSildrNewBg)
            using (Bitmap hi = Properties.Resources.circularSilderNewHi)
            using (Bitmap bmpAlpha = new Bitmap(bg))
            using (Bitmap bmpdest = new Bitmap(hi))
            using (Bitmap alphaColor = new Bitmap(bmpdest.Width, bmpdest.Height))
            using (Bitmap alphaOppo = new Bitmap(bmpdest.Width, bmpdest.Height))
            {
                int w = bmpdest.Width;
                int h = bmpdest.Height;
                int offset = 10;

                Rectangle rect = new Rectangle(0, 0, w, h);

                // The mask is a white arc 18 pixels wide on a blank bitmap. GDI+ measures angles
                // clockwise, so it starts at 120 degrees (lower left) and sweeps clockwise by the
                // same sweep AngleValue uses; sweep 300 ends at 60 degrees, lower right.
                Pen p = new Pen(Color.White, 18);
                Graphics g = Graphics.FromImage(alphaOppo);
                g.DrawArc(p, new Rectangle(6, 6, w - 12, h), 120, 240 - angle >= 0 ? 240 - angle : 600 - angle);
                g.Dispose();
                p.Dispose();
                // Locking all four as 24 bits per pixel gives three bytes per pixel in blue,
                // green, red order, so the loop steps by 3 and tests all three channels.
                BitmapData aColorData = bmpAlpha.LockBits(new Rectangle(0, 0, bmpAlpha.Width, bmpAlpha.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                BitmapData bColorData = bmpdest.LockBits(new Rectangle(0, 0, bmpdest.Width, bmpdest.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                BitmapData alphaColorData = alphaColor.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                BitmapData alphaOppoData = alphaOppo.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);

                byte* aColorPtr = (byte*)(void*)aColorData.Scan0;
                byte* bColorPtr = (byte*)(void*)bColorData.Scan0;
                byte* alphaColorPtr = (byte*)(void*)alphaColorData.Scan0;
                byte* alphaOppoPtr = (byte*)(void*)alphaOppoData.Scan0;

                // The background is read from row 10 and column 10 onward, the same point at which
                // the result is drawn, so pixels outside the arc reproduce the background beneath
                // them.
                aColorPtr = aColorPtr + aColorData.Stride * 10;
                for (int hh = 0; hh < h; hh++)
                {
                    aColorPtr = aColorPtr + offset * 3;
                    for (int ww = 0; ww < w; ww++)
                    {
                        // Only a pure white mask pixel counts as lit arc; any other takes the
                        // background.
                        if (alphaOppoPtr[0] == 255 && alphaOppoPtr[1] == 255 && alphaOppoPtr[2] == 255)
                        {
                            alphaColorPtr[0] = bColorPtr[0];
                            alphaColorPtr[1] = bColorPtr[1];
                            alphaColorPtr[2] = bColorPtr[2];
                        }
                        else
                        {
                            alphaColorPtr[0] = aColorPtr[0];
                            alphaColorPtr[1] = aColorPtr[1];
                            alphaColorPtr[2] = aColorPtr[2];
                        }

                        aColorPtr = aColorPtr + 3;
                        bColorPtr = bColorPtr + 3;
                        alphaColorPtr = alphaColorPtr + 3;
                        alphaOppoPtr = alphaOppoPtr + 3;
                    }
                    // Rows can be padded beyond w*3 bytes, so each pointer skips to the next row's
                    // start; the background pointer also undoes its 10-pixel column shift here,
                    // for a net advance of one stride.
                    aColorPtr = aColorPtr + aColorData.Stride - w * 3 - offset * 3;
                    bColorPtr = bColorPtr + bColorData.Stride - w * 3;
                    alphaColorPtr = alphaColorPtr + alphaColorData.Stride - w * 3;
                    alphaOppoPtr = alphaOppoPtr + alphaOppoData.Stride - w * 3;
                }

                bmpAlpha.UnlockBits(aColorData);
                bmpdest.UnlockBits(bColorData);
                alphaColor.UnlockBits(alphaColorData);
                alphaOppo.UnlockBits(alphaOppoData);

                e.Graphics.DrawImage(alphaColor, 10, 10);

            }


        }
        /// <summary>
        /// convert deg to rad
        /// </summary>
        /// <param name="deg"></param>
        /// <returns></returns>
        private double ToRad(int deg)
        {
            return Math.PI * deg / 180.0;
        }
        /// <summary>
        /// convert rad to deg
        /// </summary>
        /// <param name="rad"></param>
        /// <returns></returns>
        private int ToDeg(double rad)
        {
            return (int)(180.0 * rad / Math.PI);
        }
        /// <summary>
        /// SQR
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private int SQR(int x)
        {
            return x * x;
        }
        /// <summary>
        /// convert angle int to point
        /// </summary>
        /// <param name="angleInt"></param>
        /// <returns></returns>
        private Point pointFromAngle(int angleInt)
        {

            // The centre sits Y_PADDING above the middle. Screen y grows downward, so the angle is
            // negated to keep it counterclockwise: angle 90 gives sin(-90°) = -1, above the
            // centre. The BAR_WIDTH/2+2 shifts move from the arc point to the handle image's
            // top-left corner.
            Point center = new Point(this.ClientSize.Width / 2, (this.ClientSize.Height / 2) - Y_PADDING);
            return new Point((int)Math.Round(center.X + radius * Math.Cos(ToRad(-angleInt))) - BAR_WIDTH / 2 - 2,
                       (int)Math.Round(center.Y + radius * Math.Sin(ToRad(-angleInt))) + BAR_WIDTH / 2 + 2);
        }
        /// <summary>
        /// drag the image
        /// </summary>
        private void drawTheHandle()
        {
            handleImg.Location = pointFromAngle(angle);
        }
        /// <summary>
        /// get the current angle
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        private double AngleFromNorth(Point p1, Point p2)
        {
            Point v = new Point(p2.X - p1.X, p2.Y - p1.Y);
            double vmag = Math.Sqrt(SQR(v.X) + SQR(v.Y));
            double result = 0.0;
            // Atan2 takes the vector itself, so a point exactly on the centre gives angle 0 rather
            // than NaN from dividing by vmag 0.
            double theta = Math.Atan2((double)v.Y, (double)v.X);
            // The result lies in 0..359 degrees, clockwise from the positive x axis because screen
            // y grows downward; a point straight below the centre gives 90.
            result = ToDeg(theta);
            return (result < 0) ? 360 + result : result;
        }
        /// <summary>
        /// move the Handle image
        /// </summary>
        /// <param name="lastPoint"></param>
        void movehandle(Point lastPoint)
        {
            Point center = new Point(this.ClientSize.Width / 2, (this.ClientSize.Height / 2) - Y_PADDING);
            double myangle = AngleFromNorth(center, lastPoint);
            int intangle = (int)Math.Floor(myangle);
            // Angles 61..119 point into the gap below the centre where there is no arc, so they
            // snap to the nearer end: 61..90 to 60 (lower right, full value) and 91..119 to 120
            // (lower left, minimum).
            if ((intangle > 60) && (intangle < 120))
            {
                if (intangle <= 90)
                {
                    intangle = 60;
                }
                else
                {
                    intangle = 120;
                }
            }
            // Turns the clockwise screen angle into the counterclockwise form stored in angle: 60
            // becomes 300, and 0 becomes 360, which the sweep formula maps to 600-360 = 240.
            angle = 360 - intangle;

            int sweep = 240 - angle >= 0 ? 240 - angle : 600 - angle;

            int tenths = (int)(((sweep * 9.4 / 300) + 0.5) * 10);
            valueTxt.Text = (tenths / 10f).ToString("0.0");
            this.Invalidate();
            if (ClickHandler != null)
            {
                // Raised on the press and on every drag step, with the value in tenths.
                ClickHandler(this, tenths);
            }
        }

        /// <summary>
        /// Mous down event handle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ControlMouseDown(object sender, MouseEventArgs e)
        {
            if (this.Enabled == false)
                return;
            canDrag = true;
            movehandle(e.Location);
        }
        /// <summary>
        /// Mouse up event handle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ControlMouseUp(object sender, MouseEventArgs e)
        {
            if (this.Enabled == false)
                return;
            canDrag = false;
        }
        /// <summary>
        /// Mouse move event hadll
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ControlMouseMove(object sender, MouseEventArgs e)
        {
            if (this.Enabled == false)
                return;
            if (canDrag)
            {
                movehandle(e.Location);
            }
        }

        /// <summary>
        /// dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the value label, the fixed "s" label and the handle image; only the label fonts
        /// are scaled by Global.dpiRatio, not the positions or the 176 by 161 size.
        /// </summary>
        private void InitializeComponent()
        {
            this.valueTxt = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.handleImg = new CalvoRix.TransImg();
            ((System.ComponentModel.ISupportInitialize)(this.handleImg)).BeginInit();
            this.SuspendLayout();
            // 
            // valueTxt
            // 
            this.valueTxt.AutoSize = true;
            this.valueTxt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.valueTxt.Font = new System.Drawing.Font("Lucida Sans Unicode", 21.75F*Global.dpiRatio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueTxt.ForeColor = System.Drawing.Color.White;
            this.valueTxt.Location = new System.Drawing.Point(60, 59);
            this.valueTxt.Name = "valueTxt";
            this.valueTxt.Size = new System.Drawing.Size(60, 35);
            this.valueTxt.TabIndex = 0;
            this.valueTxt.Text = "0.0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label2.Font = new System.Drawing.Font("Lucida Sans Unicode", 14.25F * Global.dpiRatio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(79, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 23);
            this.label2.TabIndex = 1;
            this.label2.Text = "s";
            // 
            // handleImg
            // 
            this.handleImg.BackgroundImage = global::CalvoRix.Properties.Resources.circularSilderHandle;
            this.handleImg.Location = new System.Drawing.Point(138, 59);
            this.handleImg.Name = "handleImg";
            this.handleImg.Size = new System.Drawing.Size(26, 27);
            this.handleImg.TabIndex = 2;
            this.handleImg.TabStop = false;
            this.handleImg.transparentAction = true;
            this.handleImg.transparentBG = true;
            // 
            // CircularSliderControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::CalvoRix.Properties.Resources.circularSildrNewBg;
            this.Controls.Add(this.handleImg);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.valueTxt);
            this.DoubleBuffered = true;
            this.Name = "CircularSliderControl";
            this.Size = new System.Drawing.Size(176, 161);
            ((System.ComponentModel.ISupportInitialize)(this.handleImg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Label valueTxt;
        private Label label2;
        private TransImg handleImg;
    }
}
