using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace CalvoRix
{
    /// <summary>
    /// The Ui CalendarControl
    /// </summary>
    public class CalendarControl : Control
    {
        /// <summary>
        /// current year number
        /// </summary>
        public UInt16 mYear;
        /// <summary>
        /// current month number
        /// </summary>
        public byte mMonth;
        /// <summary>
        /// current day number
        /// </summary>
        public byte mDate;
        /// <summary>
        /// the offset of the month first day,indicate the weekday of day1
        /// </summary>
        byte mDayOffset;
        /// <summary>
        /// the day number of calendar month
        /// </summary>
        public byte mDayOfMonth;
        /// <summary>
        /// image x offset
        /// </summary>
        float _imageXOffset;


        /// <summary>
        /// record the year of the previous month
        /// </summary>
        UInt16 mPrevYear;
        /// <summary>
        /// record the previous month
        /// </summary>
        byte mPrevMonth;
        /// <summary>
        /// record the day number of the previous month
        /// </summary>
        byte mPrevDayOfMonth;

        /// <summary>
        /// record the row index in calendar card,use to updata number highlight
        /// </summary>
        byte mSelectRow;
        /// <summary>
        /// record the column index in calendar card,use to updata number highlight
        /// </summary>
        byte mSelectCol;
        /// <summary>
        /// selectColor is used for update day font color
        /// </summary>
        Color _selectedColor;
        /// <summary>
        /// this color is used for disable day's color
        /// </summary>
        Color _disabledColor;
        /// <summary>
        /// date click callback
        /// </summary>
        public event CalendarControlSelectedCallBack Selected;
        /// <summary>
        /// calendar selected date indicator image
        /// </summary>
        Image _image;

        /// <summary>
        /// calendar selected date indicator image x offset
        /// </summary>
        [Description("Image x offset"),
         Bindable(true),
         Category("Appearance"),
         DefaultValue(0)
        ]
        public float ImageXOffset
        {
            get { return _imageXOffset; }
            set
            {
                _imageXOffset = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Selected Color that user pick day
        /// </summary>
        [Bindable(true),
        DefaultValue(typeof(int), "System.Drawing.Color.Black"),
        Description("Selected color"), Category("Appearance")]
        public Color selectedColor
        {
            get
            {
                return this._selectedColor;
            }
            set
            {
                this._selectedColor = value;
                Invalidate();
            }
        }
        /// <summary>
        /// get and set calendar's disabled color
        /// </summary>
        /// <returns></returns>
        [Description("Disabled color"),
        Category("Appearance"),
        Bindable(true),
        DefaultValue(typeof(int), "System.Drawing.Color.Black")]
        public Color disabledColor
        {
            get
            {
                return this._disabledColor;
            }
            set
            {
                this._disabledColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// calenar's selected indicator
        /// </summary>
        /// <returns></returns>
        [Description("Image"),
         Category("Appearance"), Bindable(true), DefaultValue((string)null)]
        public Image Image
        {
            get
            {
                return _image;
            }
            set
            {
                _image = value;
                Invalidate();
            }
        }
        /// <summary>
        /// construct calendar use specify calendar
        /// </summary>
        public CalendarControl()
        {
            InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            DoubleBuffered = true;
        }
        /// <summary>
        /// Draw all data 
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            int row;
            int col;
            int cellWid;
            int cellHeight;
            String dat;
            int disflag = 0;
            SizeF size;
            using (SolidBrush myBrush = new SolidBrush(this.ForeColor))
            using (SolidBrush selectBrush = new SolidBrush(this._selectedColor))
            using (SolidBrush disableBrush = new SolidBrush(this._disabledColor))
            {
                pe.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias; 
                // Integer division leaves spare pixels at the right and bottom edge when the size
                // is not a multiple of 7 and 6.
                cellWid = Width / 7;
                cellHeight = Height / 6;
                for (row = 0; row < 6; row++)
                {
                    for (col = 0; col < 7; col++)
                    {
                        dat = setCell(row, col, ref disflag);
                        // draw select
                        SolidBrush currentBrush = null;

                        if (disflag == 0)//in month
                        {
                            if (mSelectRow == row && mSelectCol == col)
                            {
                                if (_image != null)
                                {
                                    // The indicator image is drawn before the number so the day
                                    // text stays on top of it.
                                    pe.Graphics.DrawImage(_image, cellWid * col +_imageXOffset, cellHeight * row);
                                }
                                currentBrush = selectBrush;
                            }
                            else
                                currentBrush = myBrush;
                        }
                        else
                        {
                            currentBrush = disableBrush;
                        }
                        size = pe.Graphics.MeasureString(dat, this.Font);
                        pe.Graphics.DrawString(dat, this.Font, currentBrush,
                            cellWid * col + cellWid / 2 - size.Width / 2,
                            cellHeight * row + cellHeight / 2 - Font.Height / 2);

                    }
                }
        }
        }
        /// <summary>
        /// CLICK HANDLER
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            int row;
            int col;

            Point p = e.Location;
            // Map the pixel to a 6x7 grid cell; a click on the last pixel row or column still
            // stays below 6 and 7 because Y is less than Height.
            row = p.Y * 6 / this.Height;
            col = e.Location.X * 7 / this.Width;
            // Only cells of the shown month can be picked; clicks on leading or trailing days of
            // the neighbour months do nothing.
            if (cellCheck(row, col) == 0)//date available
            {
                mSelectRow = (byte)row;
                mSelectCol = (byte)col;
                // Inverse of the select row and column formulas in setCalendarDate: with
                // mDayOffset 3, cell row 0 col 1 would give 0+1+2-3 = day 0, but cellCheck already
                // rejected it, so only in-month cells reach here and give day 1 or later.
                mDate = (byte)((row * 7 + col + 2 - mDayOffset));
                if (Selected != null)
                    Selected(this);
                Refresh();
            }
            base.OnMouseDown(e);
        }
        /// <summary>
        /// set calendar date
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        public void setCalendarDate(UInt16 year, byte month, byte day)
        {
            DateTime dat = new DateTime(year, month, 1);
            mYear = year;
            mMonth = month;
            // mDayOffset is the weekday of day 1 plus one, so it is 1 for a Sunday start and 7 for
            // a Saturday start; day 1 sits in cell index mDayOffset-1.
            mDayOffset = (byte)((int)dat.DayOfWeek + 1);
            mDayOfMonth = (byte)DateTime.DaysInMonth(year, month);
            mDate = day;
            // Clamp the day so switching to a shorter month keeps a valid date, e.g. day 31 in a
            // 30-day month becomes 30.
            if (mDate > mDayOfMonth)
                mDate = mDayOfMonth;
            // Cell index of the chosen day is mDate+mDayOffset-2; e.g. offset 4 and day 10 gives
            // index 12, row 1, column 5.
            mSelectRow = (byte)((mDate + mDayOffset - 2) / 7);
            mSelectCol = (byte)((mDate + mDayOffset - 2) % 7);

            // Stepping one day back from day 1 lands in the previous month, also across a year
            // change, so January gives December of the year before.
            dat = dat.AddDays(-1);
            mPrevYear = (UInt16)dat.Year;
            mPrevMonth = (byte)dat.Month;
            mPrevDayOfMonth = (byte)DateTime.DaysInMonth(dat.Year, dat.Month);
            Refresh();
        }
        /// <summary>
        /// Check if cell is in the specific month
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns>
        /// if previous month return -1;if in the month return 0,if next month return 1
        /// </returns>
        public int cellCheck(int row, int col)
        {
            byte vcell;
            // vcell is the 1-based cell number, 1 to 42 over the 6x7 grid; cells before mDayOffset
            // belong to the previous month.
            vcell = (byte)(row * 7 + col + 1);

            if (vcell < mDayOffset)
                return -1;
            else if ((vcell - mDayOffset) < mDayOfMonth)
                return 0;
            else
                return 1;
        }
        /// <summary>
        /// draw row in col
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="ret"></param>
        /// <returns>
        /// indicate if row col in the specific month change display color
        /// 0,1,-1
        /// </returns>
        public string setCell(int row, int col, ref int ret)
        {
            // Only rows of the 6-row grid are drawn; a null return would be measured and drawn as
            // empty text.
            if (row < 7)
            {
                byte vcell;
                vcell = (byte)(row * 7 + col + 1);

                ret = cellCheck(row, col);

                if (ret < 0)
                {
                    // Previous-month cells count back from its last day; e.g. 30 days and offset 3
                    // give cells 1 and 2 as 29 and 30.
                    return (vcell + 1 + mPrevDayOfMonth - mDayOffset).ToString();
                }
                else if (ret == 0)
                {
                    return (vcell + 1 - mDayOffset).ToString();
                }
                else if (ret > 0)                //next month
                    return (vcell + 1 - mDayOffset - mDayOfMonth).ToString();

            }
            return null;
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

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
