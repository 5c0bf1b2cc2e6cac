/*
 * A horizontal slider control: a knob picture box slides along a painted bar, and the knob's left
 * edge maps linearly onto the integer range Minimum..Maximum. The knob position and _value are
 * kept in step along two paths. Setting Value, Minimum or Maximum places the knob from the value
 * through MoveSlider(). Mouse clicks and drags move the knob by a pixel delta through
 * MoveSlider(int), which then recomputes _value from the knob position in CalculateSliderValue and
 * raises ValueChanged, so only the mouse path raises the event.
 */
namespace CalvoRix
{
   #region Using Directives

   using System;
   using System.Windows.Forms;
   using System.Drawing;
   using System.ComponentModel;

   #endregion


   public class Slider : UserControl
   {
      #region Declaration Section

      private int                _minValue;
      private int                _value;
      /// <summary>
      /// True only between a press and a release on the knob; knob_MouseMove ignores movement while
      /// it is false.
      /// </summary>
      private bool               _dragModeEnabled;
      /// <summary>
      /// Press position in the knob's own coordinates, not the control's.
      /// </summary>
      private Point              _startDragPoint;

      #endregion


      public Slider()
      {
         // Must run before the handlers are attached, because it creates the knob.
         this.InitializeComponent();

         this.knob.MouseUp   += new MouseEventHandler(this.knob_MouseUp);
         this.knob.MouseMove += new MouseEventHandler(this.knob_MouseMove);
         this.knob.MouseDown += new MouseEventHandler(this.knob_MouseDown);

         // A click on the bar outside the knob arrives here, in control coordinates, and makes the
         // knob jump.
         this.MouseDown += new MouseEventHandler(this.control_MouseDown);
      }


      #region Public Properties

      [Category("Behavior")]
      [Description("The minimum value of the slider")]
      [Bindable(true)]
      [DefaultValue(0)]
      public int Minimum
      {
         get { return _minValue; }

         set
         {
            _minValue = value;
            // The old value falls below the new minimum, so it is clamped through Value, which
            // also checks it against Maximum; otherwise only the knob is repositioned for the new
            // range.
            if(_value < _minValue)
            {
               this.Value = _minValue;
            }
            else
            {
               this.MoveSlider();
               Invalidate();
            }
         }
      }

      [Category("Behavior")]
      [Description("The value of the slider")]
      [Bindable(true)]
      [DefaultValue(0)]
      public int Value
      {
         get { return _value; }

         set
         {
            // An out-of-range value is reported through Global.ShowMsg and discarded, leaving
            // _value and the knob unchanged.
            if ((value < _minValue) || (value > _maxValue))
            {
               Global.ShowMsg("Value out of bounds");
               return;
            }
            
            // The knob is placed from the value as given, with no recalculation from pixels, so
            // the value is kept exactly.
            if (value != _value)
            {
               _value = value;
               this.MoveSlider();
            }
         }
      }

      private int _maxValue = 100;
      [Category("Behavior")]
      [Description("The maximum value of the slider")]
      [Bindable(true)]
      [DefaultValue(100)]
      public int Maximum
      {
         get { return _maxValue; }

         set
         {
            _maxValue = value;
            // Mirrors Minimum: an old value above the new maximum is clamped through Value.
            if(_value > _maxValue)
            {
               this.Value = _maxValue;
            }
            else
            {
               this.MoveSlider();
               Invalidate();
            }
         }
      }

      private int _barWidth = 2;
      [Category("Appearance")]
      [Description("The color of the slider bar")]
      [Bindable(true)]
      [DefaultValue(2)]
      public int BarWidth
      {
         get { return _barWidth; }

         set
         {
            _barWidth =  value;
            Invalidate();
         }
      }

      private int _tickFrequency = 10;
      [Category("Appearance")]
      [Description("The number of positions between tick marks")]
      [Bindable(true)]
      [DefaultValue(10)]
      public int TickFrequency
      {
         get { return _tickFrequency; }
         set
         {
            _tickFrequency = value;
            Invalidate();
         }
      }

      private int _smallChange = 1;
      [Category("Appearance")]
      [Description("The number of positions the slider moves in response to keyboard input")]
      [Bindable(true)]
      [DefaultValue(1)]
      public int SmallChange
      {
         get { return _smallChange; }

         set
         {
            _smallChange = value;
            Invalidate();
         }
      }

      private Color _barColor = Color.Black;
      [Category("Appearance")]
      [Description("The slider bar width")]
      [Bindable(true)]
      [DefaultValue(2)]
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


      #region events
      // Definition of slider ValueChanged event. The UI passes itself as a parameter
      // And then triggers the event whenever the slider has moved.
      private event EventHandler valueChanged;

      /// <summary>
      /// Handlers are kept in valueChanged, which only CalculateSliderValue raises.
      /// </summary>
      [Category("Action")]
      [Description("Occurs when the slider is moved")]
      public event EventHandler ValueChanged
      {
          add { valueChanged += value; }
          remove { valueChanged -= value; }
      }
      #endregion

      #region Overridden Methods

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         // Clears with BackColor, then fills the bar across the full width, centred vertically:
         // with Height 10 and BarWidth 2 the bar starts at y = 4.
         e.Graphics.Clear(this.BackColor);
         using (Pen p = new Pen(_barColor, 2))
         using (Brush b = p.Brush)
            e.Graphics.FillRectangle(b, 0, (Height - _barWidth) / 2, Width, _barWidth);
      }

      #endregion


      #region Event Handlers

      private void control_MouseDown(object sender, MouseEventArgs e)
      {
         // The delta is the click X minus the knob's left edge, so the knob's left edge lands on
         // the click: knob at 0 and a click at 50 move it to 50.
         this.MoveSlider(e.X - this.knob.Left);      
      }

      private void knob_MouseDown(object sender, MouseEventArgs e)
      {
         _dragModeEnabled = true;
         _startDragPoint = new Point(e.X, e.Y);
      }

      private void knob_MouseMove(object sender, MouseEventArgs e)
      {
         if (_dragModeEnabled)
         {
            // e.X is relative to the knob, which moves with the pointer, so the grab offset stays
            // fixed and _startDragPoint needs no update during the drag.
            int deltaX = e.X - _startDragPoint.X;
            if(deltaX != 0)
            {
               this.MoveSlider(deltaX);
            }
         }
      }

      private void knob_MouseUp(object sender, MouseEventArgs e)
      {
         _dragModeEnabled = false;
      }
      #endregion


      #region Private Methods


      /// <summary>
      /// Moves the knob by a pixel delta, clamped to 0 at the left and Width - knob.Width at the
      /// right. With the default sizes, a knob at 120 moved by +20 stops at 126.
      /// </summary>
      private void MoveSlider(int delta)
      {
         // moving to the left
         if (delta < 0)
         {
            if (knob.Left + delta > 0)
               knob.Left += delta;
            else
               knob.Left = 0;
         }
         else if (delta > 0) // moving to the right
         {
            if (knob.Left + knob.Width + delta < Width)
               knob.Left += delta;
            else
               knob.Left = this.Width - knob.Width;
         }

         // Runs even for a zero delta, so a click exactly at the knob's left edge still recomputes
         // the value and raises ValueChanged.
         this.CalculateSliderValue();
      }


      private void MoveSlider()
      {
         // Range span is max - min; with the defaults 0..100 that is 100. Setting Value only
         // places the knob here and raises no ValueChanged event.
         int SliderDistance = _maxValue - _minValue;
         // Fraction is value minus minimum over the span: with 0..100 and value 50 the
         // fraction is 0.5 and the knob sits at 0.5 * (142 - 16) = 63.
         float PositionValue = (float)(_value - _minValue) / (float)SliderDistance;
         // Minimum equal to Maximum makes the span zero, so the division gives NaN, and
         // Convert.ToInt32 throws for NaN.
         knob.Left = Convert.ToInt32(PositionValue * (this.Width - knob.Width));
      }


      /// <summary>
      /// Inverse of MoveSlider(): the knob's left edge divided by the travel is scaled to the
      /// range. With width 142, knob 16 and range 0..100, a left edge of 30 gives 30 / 126 * 100 =
      /// 23.8, which rounds to 24.
      /// </summary>
      private void CalculateSliderValue()
      {
         int sliderWidth = this.Width - this.knob.Width;
         float positionValue = (float)knob.Left / (float)sliderWidth;
         // Convert.ToInt32 rounds to the nearest integer, with halves going to the even neighbour.
         int iPosition = Convert.ToInt32(positionValue * (_maxValue - _minValue));

         _value = _minValue + iPosition;

         if (valueChanged != null)
             valueChanged(this, new EventArgs());
      }


      #endregion

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region InitializeComponent

      private IContainer components;
      private System.Windows.Forms.PictureBox knob;

      /// <summary>
      /// Builds the 16 by 8 knob at the origin on a 142 by 10 double-buffered control with a dark
      /// grey background.
      /// </summary>
      private void InitializeComponent()
      {
          this.knob = new System.Windows.Forms.PictureBox();
          ((System.ComponentModel.ISupportInitialize)(this.knob)).BeginInit();
          this.SuspendLayout();
          // 
          // knob
          // 
          this.knob.BackgroundImage = global::CalvoRix.Properties.Resources.sliderHandle;
          this.knob.Location = new System.Drawing.Point(0, 0);
          this.knob.Name = "knob";
          this.knob.Size = new System.Drawing.Size(16, 8);
          this.knob.TabIndex = 0;
          this.knob.TabStop = false;
          // 
          // Slider
          // 
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
          this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
          this.Controls.Add(this.knob);
          this.DoubleBuffered = true;
          this.Name = "Slider";
          this.Size = new System.Drawing.Size(142, 10);
          ((System.ComponentModel.ISupportInitialize)(this.knob)).EndInit();
          this.ResumeLayout(false);

      }

      #endregion

   }
}
