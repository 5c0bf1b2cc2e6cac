/*
 * Wraps a CalendarControl in a date-picker panel whose labels show the weekday, the day number,
 * and the month with the year of the chosen date. Picking a day updates the labels, raises
 * ClickHandeler with the date as a two-digit day, month and year, and then hides the panel. The
 * arrow buttons step the calendar one month at a time through setDate. The constructor subscribes
 * to Selected after InitializeComponent, which is where calendarControl1 is created.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CalvoRix {

    public partial class DatePickerControl : UserControl {
        public event DatePickerControlClickHandler ClickHandeler;
        List<CustomButton> list = new List<CustomButton>();
        public DatePickerControl()
        {
            InitializeComponent();
            calendarControl1.Selected += new CalendarControlSelectedCallBack(CalendarControlSelected);
        }

        public void CalendarControlSelected( object sender )
        {
            ushort year = calendarControl1.mYear;
            byte day = calendarControl1.mDate;
            byte month = calendarControl1.mMonth;
            // The labels are refreshed from the calendar's current fields before the event is
            // raised.
            setDateInfo(calendarControl1.mYear, calendarControl1.mMonth, calendarControl1.mDate);
            if( ClickHandeler != null )
            {
                // The year is written as years past 2000, so 5 March 2024 becomes "05-03-24".
                ClickHandeler( this, day.ToString( "00" ) + "-" + month.ToString( "00" ) + "-" + ( year - 2000 ).ToString( "00" ) );
            }
            this.Hide();
        }
        public void setDateInfo( ushort year, byte month, byte day )
        {
            System.DateTime date = new System.DateTime( year, month, day );
            weekDayTxt.Text = date.DayOfWeek.ToString();
                dayTxt.Text = date.Day.ToString();
            // The month name comes from a resource keyed "monthFull" plus the month number, so
            // month 3 reads the key monthFull3.
            monthYearTxt.Text = Properties.Resources.ResourceManager.GetObject( "monthFull" + month ) + "," + year.ToString();
        }
        
        public void setDate( ushort year, byte month, byte day )
        {
            calendarControl1.setCalendarDate( year, month, day );
            // The labels are read back from the calendar rather than taken from the arguments, so
            // they show the date the calendar holds after setCalendarDate.
            setDateInfo( calendarControl1.mYear, calendarControl1.mMonth, calendarControl1.mDate );
        }
        #region Event
        /// <summary>
        /// Imitates transparency by copying the screen pixels currently under the control and
        /// drawing them first, then drawing the background image over the client area.
        /// </summary>
        protected override void OnPaintBackground( PaintEventArgs e )
        {
            Rectangle r = Bounds;
            Point p = this.PointToScreen( Point.Empty );

            using( Bitmap bmp = new Bitmap( r.Width, r.Height ) )
            {
                using( Graphics g = Graphics.FromImage( bmp ) )
                {
                    g.CopyFromScreen( p, Point.Empty, r.Size );
                }
                e.Graphics.DrawImage( bmp, new Point( 0, 0 ) );
            }

            if( this.BackgroundImage != null )
                e.Graphics.DrawImage( this.BackgroundImage, this.ClientRectangle );
        }

        private void rightBtn_Click( object sender, EventArgs e )
        {
            ushort year = calendarControl1.mYear;
            byte month = (byte)( calendarControl1.mMonth + 1 );
            byte date = calendarControl1.mDate;

            // December plus one gives 13, which wraps to January of the next year.
            if( month >= 13 )
            {
                month = 1;
                year++;
            }

            setDate( year, month, date );            
        }

        private void leftBtn_Click( object sender, EventArgs e )
        {
            ushort year = calendarControl1.mYear;
            byte month = (byte)( calendarControl1.mMonth - 1 );
            byte date = calendarControl1.mDate;
            // January minus one gives 0, which wraps to December of the previous year; the year is
            // not allowed to go below 2000.
            if( month <= 0 )
            {
                month = 12;
                year--;
                if( year < 2000 )
                    year = 2000;
            }
            setDate( year, month, date );
        }
        #endregion

        /// <summary>
        /// Returns true only when sender is the embedded calendar.
        /// </summary>
        public bool CheckBtn( object sender )
        {
            if( sender == calendarControl1 )
                return true;
            return false;
        }
    }
}
