/*
 * A vertical scroll bar user control that draws a rounded track and knob and keeps an integer
 * value in step with the knob's pixel position. Mouse input moves the knob, and the value is then
 * derived from that position, which raises CustScroll. Setting Value, Minimum or Maximum goes the
 * other way: the knob is placed from the value and no event is raised. A press above or below the
 * knob pages it by its own height and starts a 100 ms timer that keeps paging while the button is
 * held. A press elsewhere starts a drag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Timers;

namespace CalvoRix
{
	/// <summary>
	/// Summary for ScrollBar
	/// </summary>
	public class VScrollBar : UserControl
	{
        private int _maxValue = 100;
        private int _minValue;
        private int _value;

        /// <summary>
        /// Pixel height of the knob and y offset of its top edge; every knob move and every paint
        /// reads these two.
        /// </summary>
        private int knobHeight;
        private int knobTop = 5;

        /// <summary>
        /// Pixels kept free above and below the track; the knob is clamped between them.
        /// </summary>
        private int topMargen = 5;
        private int bottomMargen = 5;

        private Color _barColor = Color.Black;

        private bool _dragModeEnabled;

        /// <summary>
        /// Last mouse point of a drag, and the point where a paging press started.
        /// </summary>
        private Point _startDragPoint;
        private Point _startHoldPoint;

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a worker thread, so OnTimedEvent marshals back to
        /// the UI thread.
        /// </summary>
        System.Timers.Timer aTimer = new System.Timers.Timer(100);

        public VScrollBar()
        {
            knobTop = topMargen;
            // Uses the Height at construction time; later resizes do not recompute it.
            knobHeight = GetKnobHeight();

            MouseUp += new MouseEventHandler(knob_MouseUp);
            MouseMove += new MouseEventHandler(knob_MouseMove);
            MouseDown += new MouseEventHandler(knob_MouseDown);

            aTimer.Stop();
            aTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
        }

        #region Public Properties

        [DefaultValue(0)]
        [Bindable(true)]
        [Description("The minimum value of the slider")]
        [Category("Behavior")]
        public int Minimum
        {
            get { return _minValue; }
            set
            {
                _minValue = value;

                // If the current value falls below the new minimum, it is clamped through the
                // Value setter. Otherwise the knob is placed again for the new range.
                if (_value < _minValue)
                    Value = _minValue;
                else
                {
                    MoveSlider();
                    Invalidate();
                }
            }
        }

        [DefaultValue(0)]
        [Bindable(true)]
        [Description("The value of the slider")]
        [Category("Behavior")]
        public int Value
        {
            get { return _value; }
            set
            {
                // A value out of range only shows a message and leaves the value and knob as they
                // were.
                if ((value < _minValue) || (value > _maxValue))
                {
                    Global.ShowMsg("Value out of bounds");
                    return;
                }

                if (value == _value)
                    return;

                _value = value;

                // Places the knob from the value and repaints; CustScroll is not raised here.
                MoveSlider();
            }
        }

        [DefaultValue(100)]
        [Bindable(true)]
        [Description("The maximum value of the slider")]
        [Category("Behavior")]
        public int Maximum
        {
            get { return _maxValue; }
            set
            {
                _maxValue = value;
                // Knob height depends on Maximum, so it is recomputed before the knob is placed.
                knobHeight = GetKnobHeight();

                if (_value > _maxValue)
                    Value = _maxValue;
                else
                {
                    MoveSlider();
                    Invalidate();
                }
            }
        }

        [DefaultValue(2)]
        [Bindable(true)]
        [Description("The slider bar width")]
        [Category("Appearance")]
        public Color BarColor
        {
            get { return _barColor; }
            set
            {
                _barColor = value;
                Invalidate();
            }
        }
        #endregion

        [Description("Occurs when the slider is moved")]
        [Category("Action")]
        public event EventHandler CustScroll = null;

        #region Drawing

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Pen linePen = new Pen(_barColor, 2);

            // Track shape: two caps Width - 3 wide and Width + 5 tall at the margins, joined by a
            // rectangle starting half a width below the top margin.
            e.Graphics.FillEllipse(linePen.Brush, 1, topMargen, Width - 3, Width + 5);
            e.Graphics.FillEllipse(linePen.Brush, 1, Height - bottomMargen - Width - 5, Width - 3, Width + 5);
            e.Graphics.FillRectangle(linePen.Brush, 2, topMargen + (Width / 2),
              Width - 4, Height - topMargen - bottomMargen - Width);

            Pen knobPen = new Pen(Color.FromArgb(70, 70, 70), 2);

            e.Graphics.FillEllipse(knobPen.Brush, 1, knobTop, Width - 3, Width + 5);
            e.Graphics.FillEllipse(knobPen.Brush, 1, knobTop + knobHeight - Width - 5, Width - 3, Width + 5);

            // The middle fill is drawn only when the knob is taller than one cap.
            if (knobHeight > Width + 5)
                e.Graphics.FillRectangle(knobPen.Brush, 2, knobTop + (Width / 2),
                  Width - 4, knobHeight - Width);
        }

        #endregion

        #region Event Handlers
        private void knob_MouseDown(object sender, MouseEventArgs e)
        {
            // A press strictly between the top margin and the knob pages up. A press strictly
            // between the knob's bottom and the bottom margin pages down. Any other press, on the
            // knob or in a margin, starts a drag.
            if ((e.Y > topMargen) && (e.Y < knobTop))
            {
                _dragModeEnabled = false;
                MoveSlider(-knobHeight);
                aTimer.Start();
                // The timer uses the press point to decide which way to keep paging.
                _startHoldPoint = new Point(e.X, e.Y);
            }
            else if ((e.Y > knobTop + knobHeight) && (e.Y < Height - bottomMargen))
            {
                _dragModeEnabled = false;
                MoveSlider(knobHeight);
                aTimer.Start();
                _startHoldPoint = new Point(e.X, e.Y);
            }
            else
            {
                _dragModeEnabled = true;
                _startDragPoint = new Point(e.X, e.Y);
            }
        }

        private delegate void invokeCallback(object source, ElapsedEventArgs e);
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                invokeCallback d = new invokeCallback(OnTimedEvent);
                this.Invoke(d, new object[] { this, e });
                return;
            }

            // The knob keeps paging toward the press point; once it covers that point, neither
            // branch runs and paging stops, though the timer keeps firing until mouse up.
            if (_startHoldPoint.Y < knobTop)
            {
                MoveSlider(-knobHeight);
            }
            else if (_startHoldPoint.Y > knobTop + knobHeight)
            {
                MoveSlider(knobHeight);
            }
        }

        private void knob_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_dragModeEnabled)
                return;

            // MoveSlider advances _startDragPoint by each delta, so every move is measured from
            // the previous one, not from where the drag began.
            int delta = e.Y - _startDragPoint.Y;

            if (delta == 0)
                return;

            MoveSlider(delta);
        }

        private void knob_MouseUp(object sender, MouseEventArgs e)
        {
            _dragModeEnabled = false;
            aTimer.Stop();
        }
        #endregion

        #region Misc Methods
        private void MoveSlider(int delta)
        {
            // Clamps the knob inside the margins. With knobTop 8, topMargen 5 and delta -10,
            // knobTop becomes 5 rather than -2.
            if ((delta < 0) && (knobTop + delta <= topMargen))
                knobTop = topMargen;
            else if ((delta > 0) && (knobTop + knobHeight + delta >= Height - bottomMargen))
                knobTop = Height - knobHeight - bottomMargen;
            else
                knobTop += delta;

            Refresh();

            // The drag point moves by the requested delta even when the knob was clamped.
            _startDragPoint.Y += delta;

            // The value is derived from the new pixel position after the move.
            CalculateSliderValue();
        }

        private void MoveSlider()
        {
            // Value-to-position mapping. The range is max - min, so with min 0, max 100, value
            // 25 and a 100-pixel track the knob sits 25 pixels below the top margin. When the
            // range is empty the knob stays at the top margin.
            int valueRange = _maxValue - _minValue;
            float percent = (float)(_value - _minValue) / (float)valueRange;

            knobTop = topMargen;
            if (valueRange != 0)
                knobTop += Convert.ToInt32(percent * (Height - knobHeight - topMargen - bottomMargen));

            Refresh();
        }

        private void CalculateSliderValue()
        {
            int height = Height - knobHeight - topMargen - bottomMargen;
            // This is the reverse of the value-to-position mapping. The knob offset below the top
            // margin is divided by the free track height. A 50-pixel offset on a 100-pixel track
            // with range 100 gives 50.
            float percent = (float)(knobTop - topMargen) / (float)height;

            int value = 0;
            if (_maxValue != 0)
                value = Convert.ToInt32(percent * (_maxValue - _minValue));

            // Written straight to the field, which skips the setter's range check and equal-value
            // early return. CustScroll therefore fires on every move, even when the value is
            // unchanged.
            _value = _minValue + value;

            if (CustScroll != null)
                CustScroll(this, new EventArgs());
        }

        /// <summary>
        /// Each of the Maximum + 1 values gets an equal share of the track height inside the
        /// margins.
        /// </summary>
        private int GetKnobHeight()
        {
            int height = Height - topMargen - bottomMargen;

            // Each of the |Maximum| + 1 positions gets an equal share of the track, so the knob
            // leaves room to move. The result is floored at 20 pixels, so a 210-pixel control with
            // Maximum 100 still gets a 20-pixel knob rather than 1.
            int value = Maximum == 0 ? height : height / (Math.Abs(Maximum) + 1);
            if (value < 20) value = 20;

            return value;
        }
        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VScrollBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.Name = "VScrollBar";
            this.ResumeLayout(false);
        }
    }
}
