/*
 * Shows recorded usage as stacked columns, grouped either by a setting value (power, voltage or
 * resistance steps) or by dates, per day or per week, and lets the user pick dates, a metric, a
 * device and an export target. Every button handler changes one of three mode bytes (chartMode,
 * unitMode, timeMode) and then calls setAvg followed by ChartCreate. setAvg must run first,
 * because ChartCreate reads mAvg to split each column into low, medium and high bands and to draw
 * the average line. The chartRange, chartData and chartYear/Month/Day arrays are written by
 * ChartCreate and setAvg and read back by the hover annotation and by export. startBtn.Text must
 * always hold a dd-MM-yy date, because both methods parse it with ParseExact.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Timers;
using System.Management;
using System.Drawing.Text;
using System.Globalization;
using System.Windows.Forms.DataVisualization.Charting;

namespace CalvoRix
{
    public partial class VaporingRecordControl : CustUserControl
    {
        /// <summary>
        /// Column index the hover annotation is showing, or -1 when it is hidden; chart1_MouseMove
        /// compares against it so the annotation is rebuilt only when the pointer moves to a
        /// different column.
        /// </summary>
        private int mIndex = -1;
        /// <summary>
        /// Number of columns drawn and queried. ChartCreate reassigns it per unit (31 voltage, 24
        /// resistance, 30 power, 15 plus the slider for time), and setAvg always sets it to 15 plus
        /// the slider.
        /// </summary>
        private byte mTotalSteps = 21;
        /// <summary>
        /// Metric being charted: 0 puffs, 1 seconds, 2 energy, as the axis title and the average
        /// label show.
        /// </summary>
        private byte chartMode = 0;
        /// <summary>
        /// Only value 2 puts dates on the x-axis, shows the slider and rotates the labels.
        /// </summary>
        private byte unitMode = 0; // power,voltage,time,resistance
        /// <summary>
        /// 0 groups by day and 1 by week; any other value takes the third branch of each mode
        /// choice.
        /// </summary>
        private byte timeMode = 0;
        /// <summary>
        /// Query code passed to setChartData and to export. It is a unit base plus 2 for day, 1 for
        /// week or 0 otherwise: voltage 0..2, resistance 3..5, power 6..8, time 9..11. For example,
        /// power by day gives 8 and time by week gives 10.
        /// </summary>
        private byte mMode = 0;
        /// <summary>
        /// Chooses which field a date picked in datePickerControl1 fills: 0 the start date, 1 the
        /// end date.
        /// </summary>
        private byte datePickerMode = 0;
        /// <summary>
        /// Average for the current day or week mode. Only setAvg writes it, and ChartCreate reads
        /// it for the band split, the y maximum and the red line.
        /// </summary>
        private double mAvg;
        /// <summary>
        /// Upper limit of the y-axis, rounded in ChartCreate so the axis always splits into seven
        /// equal grid rows.
        /// </summary>
        private double mMaxPuff;
        /// <summary>
        /// Changes the window style used when the control's native handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds an extended-style bit to the base parameters without removing any that the
                // base class already set.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        /// <summary>
        /// Per-column label parts. The year is stored as an offset from 2000 in one byte, and in
        /// week mode chartMonth holds an ISO week number rather than a month.
        /// </summary>
        byte[] chartYear = new byte[32];
        byte[] chartMonth = new byte[32];
        byte[] chartDay = new byte[32];
        /// <summary>
        /// Date bounds handed to setChartData and export. Entry 0 also carries the range count, and
        /// in non-time units entries 0 and 1 are the start and end of a single period.
        /// </summary>
        DateRange[] chartRange = new DateRange[31];
        /// <summary>
        /// Values per column, filled by setChartData and read again by the hover annotation, so
        /// they must match what was last drawn.
        /// </summary>
        double[] chartData = new double[31];

        public VaporingRecordControl()
        {
            InitializeComponent();
            // Fills all 31 slots before any method sets fields on them or passes them by ref.
            for (int i = 0; i < 31; i++)
            {
                chartRange[i] = new DateRange();
            }
            // Press handlers only swap in the pressed image; the release handlers restore it and
            // do the actual work.
            startBtn.MouseDown += new MouseEventHandler(startBtn_MouseDown);
            startBtn.MouseUp += new MouseEventHandler(startBtn_MouseUP);
            endBtn.MouseDown += new MouseEventHandler(endBtn_MouseDown);
            endBtn.MouseUp += new MouseEventHandler(endBtn_MouseUP);
            searchBtn.MouseDown += new MouseEventHandler(searchBtn_MouseDown);
            searchBtn.MouseUp += new MouseEventHandler(searchBtn_MouseUP);
            exportBtn.MouseDown += new MouseEventHandler(exportBtn_MouseDown);
            exportBtn.MouseUp += new MouseEventHandler(exportBtn_MouseUP);
            chart1.MouseMove += new MouseEventHandler(chart1_MouseMove);
            annoationControl1.MouseMove += new MouseEventHandler(annoation_MouseMove);
            sourceBtn.MouseDown += new MouseEventHandler(sourceBtn_MouseDown);
            sourceBtn.MouseUp += new MouseEventHandler(sourceBtn_MouseUP);
            // Both date boxes share one key filter and one lost-focus parser, which tell them
            // apart by comparing the sender with textBox1.
            textBox1.KeyPress += new KeyPressEventHandler(textBox12_KeyPress);
            textBox2.KeyPress += new KeyPressEventHandler(textBox12_KeyPress);
            textBox1.LostFocus += new EventHandler(textBox12_LostFocus);
            textBox2.LostFocus += new EventHandler(textBox12_LostFocus);

            annoationControl1.Parent = this;
            // With the palette set to None, these colours go to the series in order, so the low,
            // medium and high bands match the blue, yellow and orange faces and their labels; the
            // average series sets its own red.
            chart1.PaletteCustomColors = new Color[]
            {
                Global.BLUE_FACE_COLOR,
                Global.YELLOW_FACE_COLOR,
                Global.ORANGE_FACE_COLOR
            };
            // Starting grid spacing; ChartCreate resets it to the current x interval on every
            // rebuild.
            chart1.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
            datePickerControl1.Parent = this;
            // Picked dates arrive in DatePickerControlClick, which uses datePickerMode to choose
            // the field.
            datePickerControl1.ClickHandeler += DatePickerControlClick;

            deviceSelectControl1.ClickHandler += DeviceSelectControlClick;
            // Any slider move changes the number of date columns, so it triggers a full rebuild.
            slider1.ValueChanged += slider_ValueChanged;
        }
        /// <summary>
        /// Sets both date fields to the day of the latest stored record, starting from today's
        /// date, then recomputes the average for that start day.
        /// </summary>
        public void resetChart()
        {
            byte year = 0, month = 1, day = 1;
            DateTime time = DateTime.Now;
            // Converts to the two-digit offset from 2000 that the byte fields and the dd-MM-yy
            // text use.
            year = (byte)(time.Year - 2000);
            month = (byte)time.Month;
            day = (byte)time.Day;
            Global.sysData.getLatestRecord(ref year, ref month, ref day, true);
            // Each part is zero-padded to two digits so the text parses with the exact "dd-MM-yy"
            // format elsewhere.
            textBox1.Text = textBox2.Text = startBtn.Text = endBtn.Text = day.ToString("00") + '-' + month.ToString("00") + '-' + year.ToString("00");

            setAvg();
        }
        /// <summary>
        /// Runs when a date box loses focus. It accepts dates with one- or two-digit parts,
        /// rewrites them as dd-MM-yy and copies the result into the matching calendar button, which
        /// is what ChartCreate and setAvg read.
        /// </summary>
        private void textBox12_LostFocus(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            string[] formats = {"dd-MM-yy",
                        "d-MM-yy", "dd-M-yy", "dd-MM-y",
                        "d-M-yy", "d-MM-y", "dd-M-y",
                        "d-M-y"};
            bool result = false;
            DateTime d;
            foreach (string f in formats)
            {
                // Formats are tried in order and the first match wins. For example, "5-3-24" fails
                // "dd-MM-yy" but matches "d-M-yy". A fixed en-US culture keeps parsing independent
                // of the user's locale.
                if (DateTime.TryParseExact(txt.Text, f, new CultureInfo("en-US"), DateTimeStyles.None, out d))
                {
                    txt.Text = d.Day.ToString("00") + '-' + d.Month.ToString("00") + '-' + (d.Year - 2000).ToString("00");
                    if (txt == textBox1)
                    {
                        startBtn.Text = txt.Text;
                    }
                    else
                    {
                        endBtn.Text = txt.Text;
                    }
                    result = true;
                    break;
                }
            }
            // On unparseable text the box reverts to its button's last good value, so the button
            // text stays parseable by ParseExact.
            if(!result)
            {
                txt.Text = txt == textBox1 ? startBtn.Text : endBtn.Text;
            }
        }
        /// <summary>
        /// Filters typing in the date boxes: Enter moves focus to the chart, which fires LostFocus
        /// and validates the text.
        /// </summary>
        private void textBox12_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                chart1.Focus();
                return;
            }
            // Only digits, '-' and control keys such as Backspace get through.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-')
            {
                e.Handled = true;
            }
            // Caps the text at eight characters, the length of "dd-MM-yy". Typing is still allowed
            // when a selection exists, because the typed character replaces it.
            if (!char.IsControl(e.KeyChar) && ((sender as TextBox).Text.Length > 7 && (sender as TextBox).SelectionLength == 0))
            {
                e.Handled = true;
            }
            e.KeyChar = Char.ToUpper(e.KeyChar);
        }
        /// <summary>
        /// On the first call for a given sysData, the chartInit flag makes it seed the dates from
        /// the latest record once; every call then recomputes the average and redraws.
        /// </summary>
        public override void updateWin()
        {
            if (!Global.sysData.chartInit)
            {

                resetChart();
                Global.sysData.chartInit = true;
            }
            setAvg();
            ChartCreate();
        }
        /// <summary>
        /// Only writes the picked date into the box and button; the chart is rebuilt later, when
        /// Search is released.
        /// </summary>
        public void DatePickerControlClick(object sender, string txt)
        {
            if (datePickerMode == 0)
            {
                textBox1.Text = startBtn.Text = txt;
            }
            else if (datePickerMode == 1)
            {
                textBox2.Text = endBtn.Text = txt;
            }
        }
        /// <summary>
        /// Rebuilds the whole chart. It sets the x scale and query code from unitMode and timeMode,
        /// fills the date ranges, queries setChartData into chartData, scales the y-axis and then
        /// splits each column into three stacked bands around mAvg/2 and mAvg.
        /// </summary>
        private void ChartCreate()
        {
            // Throws if the start button text is not dd-MM-yy; resetChart, LostFocus and the
            // picker keep it in that form.
            DateTime d = DateTime.ParseExact(startBtn.Text, "dd-MM-yy", null);
            mMaxPuff = 35;
            double val = 0, valnoFilter = 0, valOrigin = 0, avgOrigin = 0;
            double[] yPoints = new double[2];
            Axis xAxis = chart1.ChartAreas[0].AxisX;
            Axis yAxis = chart1.ChartAreas[0].AxisY;
            // Seeds the range count with the value setAvg left (15 plus the slider); only the
            // time-unit branches below replace it.
            chartRange[0].range = mTotalSteps;
            if (unitMode == 1)
            {
                // Voltage columns step by 0.1 from 2.9, so label i is 2.9 + 0.1*(i+1): the first
                // is 3.0 and the 31st is 6.0.
                xAxis.IntervalOffset = 2.9;
                xAxis.Interval = 0.1;
                mTotalSteps = 31;
                mMode = (timeMode == 0) ? (byte)2 : ((timeMode == 1) ? (byte)1 : (byte)0);
            }
            else if (unitMode == 3)
            {
                // Resistance columns step by 0.2 from 0.3: the first label is 0.5 and the 24th is
                // 5.1.
                xAxis.IntervalOffset = 0.3;
                xAxis.Interval = 0.2;
                mTotalSteps = 24;
                mMode = (timeMode == 0) ? (byte)5 : ((timeMode == 1) ? (byte)4 : (byte)3);
            }
            else if (unitMode == 0)
            {
                // Power columns are whole numbers from 1 to 30.
                xAxis.Interval = 1;
                xAxis.IntervalOffset = 0;
                mTotalSteps = 30;
                mMode = (timeMode == 0) ? (byte)8 : ((timeMode == 1) ? (byte)7 : (byte)6);
            }
            else
            {
                // The time unit has one column per date, 15 plus the slider value, so up to 30
                // with the designer's slider maximum of 15.
                xAxis.Interval = 1;
                xAxis.IntervalOffset = 0;
                mTotalSteps = (byte)(15 + slider1.Value);
                mMode = (timeMode == 0) ? (byte)11 : ((timeMode == 1) ? (byte)10 : (byte)9);

            }

            // In day mode, entries 0 and 1 both hold the start day. For the time unit, entries 1
            // onward become the following consecutive days, and the label arrays get the same
            // values.
            if (timeMode == 0)
            {
                chartRange[0].year = chartRange[1].year = (byte)(d.Year - 2000);
                chartRange[0].month = chartRange[1].month = (byte)d.Month;
                chartRange[0].day = chartRange[1].day = (byte)d.Day;
                if (unitMode == 2)
                {
                    chartRange[0].range = mTotalSteps;
                    chartYear[0] = chartRange[0].year = chartRange[1].year;
                    chartMonth[0] = chartRange[0].month = chartRange[1].month;
                    chartDay[0] = chartRange[0].day = chartRange[1].day;

                    for (int i = 1; i < mTotalSteps; i++)
                    {
                        DateTime newDate = d.AddDays(i);

                        chartRange[i].year = chartYear[i] = (byte)(newDate.Year - 2000);
                        chartRange[i].month = chartMonth[i] = (byte)newDate.Month;
                        chartRange[i].day = chartDay[i] = (byte)newDate.Day;
                    }

                }
            }
            else if (timeMode == 1)
            {
                // In week mode, entry 0 becomes the Sunday that starts the chosen week and entry 1
                // its Saturday. Every label slot then gets that Saturday's year and the ISO week
                // number, which the hover annotation uses at index 0 for non-time units.
                DateTime fDate = getFirstWeekDayFromDate(d, ref chartRange[0].day, ref chartRange[0].month, ref chartRange[0].year);
                DateTime lDate = fDate.AddDays(6);
                chartRange[1].year = (byte)(lDate.Year - 2000);
                chartRange[1].month = (byte)lDate.Month;
                chartRange[1].day = (byte)lDate.Day;
                for (int i = 0; i < 32; i++)
                {
                    chartYear[i] = chartRange[1].year;

                    chartMonth[i] = (byte)Global.GetIso8601WeekOfYear(fDate);

                }
                if (unitMode == 2)
                {
                    // For the time unit the week range holds one more entry than there are
                    // columns, and entries 1 onward start at successive 7-day offsets from that
                    // Sunday.
                    chartRange[0].range = (byte)(mTotalSteps + 1);
                    chartYear[0] = chartRange[0].year;
                    chartMonth[0] = (byte)Global.GetIso8601WeekOfYear(fDate);
                    chartDay[0] = chartRange[0].day;

                    for (int i = 1; i < mTotalSteps + 1; i++)
                    {
                        DateTime newDate = fDate.AddDays(i * 7);

                        chartRange[i].year = chartYear[i] = (byte)(newDate.Year - 2000);
                        chartRange[i].month = chartMonth[i] = (byte)newDate.Month;
                        chartRange[i].day = chartDay[i] = (byte)newDate.Day;
                        chartYear[i - 1] = chartYear[i];
                        chartMonth[i] = (byte)Global.GetIso8601WeekOfYear(newDate);
                    }

                }
            }
            // Clears old values so a shorter range does not keep values from a longer earlier one.
            Array.Clear(chartData, 0, 31);
            // The returned maximum sizes the y-axis; the ref outputs are not used afterwards in
            // this method.
            mMaxPuff = Global.sysData.setChartData(mMode, chartRange, chartData, mTotalSteps, ref val, ref valnoFilter, ref valOrigin, ref avgOrigin, chartMode, true);
            if (mMaxPuff < mAvg)
            {
                mMaxPuff = mAvg;
            }
            // The y maximum is at least 35. Above that it becomes Floor((max + 4) / 5) * 7: a
            // maximum of 50 gives 10 * 7 = 70, and 36 gives 8 * 7 = 56. Dividing by 7 at the
            // interval step then gives seven rows of 10 or 8.
            if (mMaxPuff < 35)
            {
                mMaxPuff = 35;
            }
            else if (mMaxPuff > 35)
            {
                mMaxPuff = Math.Floor((mMaxPuff + 4) / 5) * 7;
            }
            // Band thresholds: below half the average is low, up to the average is medium, above
            // it is high.
            yPoints[0] = mAvg / 2;
            yPoints[1] = mAvg;
            // The caption follows both modes, for example "Average weekly energy" when timeMode is
            // 1 and chartMode is 2.
            averageTxt.Text = "Average " + ((timeMode == 0) ? "daily " : "weekly ") + ((chartMode == 1) ? "time" : ((chartMode == 2) ? "energy" : "puffs"));
            averageValTxt.Text = mAvg.ToString("0.0");
            Series line0 = chart1.Series[0];
            Series line1 = chart1.Series[1];
            Series line2 = chart1.Series[2];
            Series line3 = chart1.Series[3];

            yAxis.Maximum = mMaxPuff;
            yAxis.Interval = mMaxPuff / 7;
            yAxis.MajorGrid.Interval = yAxis.Interval;
            yAxis.Title = ((chartMode == 1) ? "Second" : ((chartMode == 2) ? "Energy" : "Puff"));
            line0.Points.Clear();
            line1.Points.Clear();
            line2.Points.Clear();
            line3.Points.Clear();
            xAxis.CustomLabels.Clear();
            xAxis.MajorGrid.IntervalOffset = 0;
            xAxis.MajorGrid.Interval = xAxis.Interval;
            xAxis.MajorTickMark.Interval = xAxis.Interval;
            xAxis.MajorTickMark.IntervalOffset = 0;
            // The x range leaves one empty interval at each end. For power it runs from 0 to 31,
            // with columns at 1..30.
            xAxis.Minimum = xAxis.IntervalOffset;
            xAxis.Maximum = xAxis.IntervalOffset + xAxis.Interval * (mTotalSteps + 1);
            if (unitMode != 2)
            {
                xAxis.LabelStyle.Angle = 0;
            }
            else
            {
                xAxis.LabelStyle.Angle = 45;
            }
            xAxis.Title = ((unitMode == 1) ? "Voltage" : ((unitMode == 2) ? "Time" : ((unitMode == 3) ? "Resistance" : "Power")));
            // A small y-value scaled from the axis maximum by the chart height. Nonzero low bands
            // smaller than this are raised to it so tiny values still show; the hover code uses
            // the same formula so its hit test matches.
            double GridMin = yAxis.Maximum / (chart1.Height * yAxis.MaximumAutoSize / 100f);


            for (int i = 0; i < mTotalSteps; i++)
            {
                CustomLabel l = new CustomLabel();
                // Each custom label spans from half an interval before its column to half an
                // interval after it, which centres the text under position i+1.
                l.FromPosition = xAxis.IntervalOffset + xAxis.Interval * (i + 0.5);
                l.ToPosition = xAxis.IntervalOffset + xAxis.Interval * (i + 1.5);
                if (unitMode != 2)
                {
                    if (unitMode == 0)
                    {
                        // Power labels show plain numbers; voltage and resistance labels keep one
                        // decimal so 0.1 and 0.2 steps read correctly.
                        l.Text = (xAxis.IntervalOffset + xAxis.Interval * (i + 1)).ToString();
                    }
                    else
                    {
                        l.Text = (xAxis.IntervalOffset + xAxis.Interval * (i + 1)).ToString("0.0");
                    }
                }
                else if (timeMode == 1)
                {
                    // In week mode chartMonth holds the ISO week number, so the label reads as a
                    // week.
                    l.Text = chartMonth[i].ToString("00") + " Week";
                }
                else
                {
                    // Month names come from resource keys "month" followed by the month number.
                    l.Text = chartDay[i].ToString("00") + ", " + Properties.Resources.ResourceManager.GetObject("month" + chartMonth[i]);
                }
                l.RowIndex = 0;
                xAxis.CustomLabels.Add(l);
                // Stacks the value from the top down. With mAvg 10 and a value of 14, the high
                // band gets 4, the medium band 5 and the low band 5, which sums back to 14 in the
                // stacked column.
                val = chartData[i];
                if (val > yPoints[1])
                {
                    line2.Points.AddXY(xAxis.IntervalOffset + xAxis.Interval * (i + 1), val - yPoints[1]);
                    val = yPoints[1];
                }
                else
                {
                    line2.Points.AddXY(xAxis.IntervalOffset + xAxis.Interval * (i + 1), 0);
                }
                if (val > yPoints[0])
                {
                    line1.Points.AddXY(xAxis.IntervalOffset + xAxis.Interval * (i + 1), val - yPoints[0]);
                    val = yPoints[0];
                }
                else
                {
                    line1.Points.AddXY(xAxis.IntervalOffset + xAxis.Interval * (i + 1), 0);
                }
                // Zero stays zero so empty periods draw no column.
                if (val != 0 && val < GridMin)
                {
                    val = GridMin;
                }
                line0.Points.AddXY(xAxis.IntervalOffset + xAxis.Interval * (i + 1), val);
            }
            // Two points at the axis ends draw the average as a flat line across the full width.
            line3.Points.AddXY(xAxis.Minimum, mAvg);
            line3.Points.AddXY(xAxis.Maximum, mAvg);
        }
        /// <summary>
        /// Returns the Sunday on or before the date and writes its day, month and two-digit year
        /// into the ref bytes. DayOfWeek counts Sunday as 0, so a Wednesday (3) steps back three
        /// days.
        /// </summary>
        public DateTime getFirstWeekDayFromDate(DateTime date, ref byte day, ref byte month, ref byte year)
        {
            if (date.DayOfWeek != DayOfWeek.Sunday)
            {
                DateTime sunday = date.AddDays(-(int)date.DayOfWeek);
                day = (byte)sunday.Day;
                month = (byte)sunday.Month;
                year = (byte)(sunday.Year - 2000);
                // A Sunday before 2000 has no byte year offset, so the outputs clamp to day 1,
                // month 1, year 0, while the returned DateTime stays the real Sunday.
                if (sunday.Year < 2000)
                {
                    day = 1;
                    month = 1;
                    year = 0;
                }
                return sunday;
            }
            day = (byte)date.Day;
            month = (byte)date.Month;
            year = (byte)(date.Year - 2000);
            return date;
        }
        /// <summary>
        /// Only the time unit uses the slider, so its two step buttons are shown and hidden
        /// together with it.
        /// </summary>
        private void setSlider(bool on)
        {
            slider1.Visible = on;
            sliderAddBtn.Visible = on;
            sliderMinusBtn.Visible = on;
        }
        /// <summary>
        /// Computes mAvg by querying the date-based codes (9..11) over 15 plus the slider days or
        /// weeks from the start date, whatever unit is shown. Local range and data arrays leave
        /// chartRange and chartData untouched, but the chartYear/Month/Day label arrays are
        /// overwritten.
        /// </summary>
        private void setAvg()
        {
            mTotalSteps = (byte)(15 + slider1.Value);
            double val = 0, valnoFilter = 0, valOrigin = 0, avgOrigin = 0;
            // The same time-unit code mapping as ChartCreate: day gives 11, week gives 10, any
            // other value gives 9.
            byte mode = (timeMode == 0) ? (byte)11 : ((timeMode == 1) ? (byte)10 : (byte)9);
            double[] data = new double[31];
            DateRange[] ranges = new DateRange[31];
            for (uint i = 0; i < 31; i++)
            {
                ranges[i] = new DateRange();
            }

            if (timeMode == 0)
            {
                DateTime d = new DateTime();
                d = DateTime.ParseExact(startBtn.Text, "dd-MM-yy", null);
                ranges[0].range = mTotalSteps;
                chartYear[0] = ranges[0].year = ranges[1].year = (byte)(d.Year - 2000);
                chartMonth[0] = ranges[0].month = ranges[1].month = (byte)d.Month;
                chartDay[0] = ranges[0].day = ranges[1].day = (byte)d.Day;

                for (uint i = 1; i < mTotalSteps; i++)
                {
                    DateTime newDate = d.AddDays(i);

                    ranges[i].year = chartYear[i] = (byte)(newDate.Year - 2000);
                    ranges[i].month = chartMonth[i] = (byte)newDate.Month;
                    ranges[i].day = chartDay[i] = (byte)newDate.Day;
                }

            }
            else if (timeMode == 1)
            {

                DateTime d = new DateTime();
                d = DateTime.ParseExact(startBtn.Text, "dd-MM-yy", null);
                DateTime fDate = getFirstWeekDayFromDate(d, ref ranges[0].day, ref ranges[0].month, ref ranges[0].year);

                // The week range count is one more than the column count, as in ChartCreate's week
                // branch.
                ranges[0].range = (byte)(mTotalSteps + 1);

                for (uint i = 1; i < mTotalSteps + 1; i++)
                {
                    DateTime newDate = fDate.AddDays(i * 7);

                    ranges[i].year = chartYear[i] = (byte)(newDate.Year - 2000);
                    ranges[i].month = chartMonth[i] = (byte)newDate.Month;
                    ranges[i].day = chartDay[i] = (byte)newDate.Day;
                    chartYear[i - 1] = chartYear[i];
                    chartMonth[i] = (byte)Global.GetIso8601WeekOfYear(fDate);
                }

            }
            Array.Clear(data, 0, 31);
            // Only the val output is kept. The returned maximum is replaced when ChartCreate runs
            // next.
            mMaxPuff = Global.sysData.setChartData(mode, ranges, data, mTotalSteps, ref val, ref valnoFilter, ref valOrigin, ref avgOrigin, chartMode, true);
            mAvg = val;
        }
        /// <summary>
        /// Takes the control that was clicked and hides each popup when the click was outside it
        /// and its parts. Any focused date box loses focus to the chart, so its text is parsed.
        /// </summary>
        public void CloseDialog(object sender)
        {
            if (datePickerControl1.Visible && sender != datePickerControl1 && !Global.checkControl(datePickerControl1, sender) && !datePickerControl1.CheckBtn(sender))
            {
                datePickerControl1.Visible = false;
            }
            if (deviceSelectControl1.Visible && sender != deviceSelectControl1 && !Global.checkControl(deviceSelectControl1, sender))
            {
                deviceSelectControl1.Visible = false;
            }
            if (textBox1.Focused && sender != textBox1)
            {
                chart1.Focus();
            }
            if (textBox2.Focused && sender != textBox2)
            {
                chart1.Focus();
            }
        }
        private void startBtn_MouseDown(object sender, EventArgs e)
        {
            startBtn.BackgroundImage = Properties.Resources.calenderBtnPressed;
            startBtn.Refresh();
        }
        /// <summary>
        /// Restores the normal image. If the picker is closed, it opens the picker under the start
        /// field, preset to the start date, and marks it to fill the start field.
        /// </summary>
        private void startBtn_MouseUP(object sender, EventArgs e)
        {
            startBtn.BackgroundImage = Properties.Resources.calenderBtn;
            startBtn.Refresh();
            if (!datePickerControl1.Visible)
            {
                DateTime d = new DateTime();
                d = DateTime.ParseExact(startBtn.Text, "dd-MM-yy", null);
                // The picker takes a full four-digit year, while the button text stores only two
                // digits.
                datePickerControl1.setDate((ushort)d.Year, (byte)d.Month, (byte)d.Day);
                datePickerMode = 0;
                datePickerControl1.Left = 733;
                datePickerControl1.Show();
            }
        }
        private void endBtn_MouseDown(object sender, EventArgs e)
        {
            endBtn.BackgroundImage = Properties.Resources.calenderBtnPressed;
            endBtn.Refresh();
        }
        /// <summary>
        /// Opens the picker under the end field instead, with mode 1, so the pick goes to textBox2
        /// and endBtn.
        /// </summary>
        private void endBtn_MouseUP(object sender, EventArgs e)
        {
            endBtn.BackgroundImage = Properties.Resources.calenderBtn;
            endBtn.Refresh();
            if (!datePickerControl1.Visible)
            {
                DateTime d = new DateTime();
                d = DateTime.ParseExact(endBtn.Text, "dd-MM-yy", null);
                datePickerControl1.setDate((ushort)d.Year, (byte)d.Month, (byte)d.Day);
                datePickerMode = 1;
                datePickerControl1.Left = 887;
                datePickerControl1.Show();
            }
        }
        private void searchBtn_MouseDown(object sender, EventArgs e)
        {
            searchBtn.BackgroundImage = Properties.Resources.searcBtnPressed;
            searchBtn.Refresh();
        }
        /// <summary>
        /// Search recomputes the average and redraws using the dates currently on the buttons.
        /// </summary>
        private void searchBtn_MouseUP(object sender, EventArgs e)
        {
            searchBtn.BackgroundImage = Properties.Resources.searchBtn;
            searchBtn.Refresh();
            setAvg();
            ChartCreate();
        }
        /// <summary>
        /// The metric buttons act as a radio group. Clicking the active one does nothing; otherwise
        /// the previously active button gets its off image, the clicked one gets its on image, then
        /// the mode changes and the chart is rebuilt.
        /// </summary>
        private void byPuffsBtn_Click(object sender, EventArgs e)
        {
            if (chartMode == 0)
            {
                return;
            }
            if (chartMode == 1)
            {
                byTimeBtn.BackgroundImage = Properties.Resources.byTimeOff;
                byTimeBtn.ForeColor = Color.Black;
                byTimeBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                byTimeBtn.Refresh();
            }
            else if (chartMode == 2)
            {
                byEnergyBtn.BackgroundImage = Properties.Resources.byEnergyOff;
                byEnergyBtn.ForeColor = Color.Black;
                byEnergyBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                byEnergyBtn.Refresh();
            }
            byPuffsBtn.BackgroundImage = Properties.Resources.byPuffOn;
            byPuffsBtn.ForeColor = Color.White;
            byPuffsBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
            byPuffsBtn.Refresh();
            chartMode = 0;
            setAvg();
            ChartCreate();
        }

        /// <summary>
        /// Switches the metric to seconds, following the same radio pattern.
        /// </summary>
        private void byTimeBtn_Click(object sender, EventArgs e)
        {
            if (chartMode == 1)
            {
                return;
            }
            if (chartMode == 0)
            {
                byPuffsBtn.BackgroundImage = Properties.Resources.byPuffOff;
                byPuffsBtn.ForeColor = Color.Black;
                byPuffsBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                byPuffsBtn.Refresh();
            }
            else if (chartMode == 2)
            {
                byEnergyBtn.BackgroundImage = Properties.Resources.byEnergyOff;
                byEnergyBtn.ForeColor = Color.Black;
                byEnergyBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                byEnergyBtn.Refresh();
            }
            byTimeBtn.BackgroundImage = Properties.Resources.byTimeOn;
            byTimeBtn.ForeColor = Color.White;
            byTimeBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
            chartMode = 1;
            setAvg();
            ChartCreate();
        }

        /// <summary>
        /// Switches the metric to energy, following the same radio pattern.
        /// </summary>
        private void byEnergyBtn_Click(object sender, EventArgs e)
        {
            if (chartMode == 2)
            {
                return;
            }
            if (chartMode == 0)
            {
                byPuffsBtn.BackgroundImage = Properties.Resources.byPuffOff;
                byPuffsBtn.ForeColor = Color.Black;
                byPuffsBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                byPuffsBtn.Refresh();
            }
            else if (chartMode == 1)
            {
                byTimeBtn.BackgroundImage = Properties.Resources.byTimeOff;
                byTimeBtn.ForeColor = Color.Black;
                byTimeBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                byTimeBtn.Refresh();
            }
            byEnergyBtn.BackgroundImage = Properties.Resources.byEnergyOn;
            byEnergyBtn.ForeColor = Color.White; ;
            byEnergyBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
            byEnergyBtn.Refresh();
            chartMode = 2;
            setAvg();
            ChartCreate();
        }

        /// <summary>
        /// Switches to daily grouping, following the same radio pattern.
        /// </summary>
        private void dayBtn_Click(object sender, EventArgs e)
        {
            if (timeMode == 0)
            {
                return;
            }
            if (timeMode == 1)
            {
                weekBtn.BackgroundImage = Properties.Resources.weekBtnOff;
                weekBtn.ForeColor = Color.Black;
                weekBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                weekBtn.Refresh();
            }
            dayBtn.BackgroundImage = Properties.Resources.dayBtnOn;
            dayBtn.ForeColor = Color.White;
            dayBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
            dayBtn.Refresh();
            timeMode = 0;
            setAvg();
            ChartCreate();
        }

        /// <summary>
        /// Switches to weekly grouping. Week ranges start on the Sunday before the start date.
        /// </summary>
        private void weekBtn_Click(object sender, EventArgs e)
        {
            if (timeMode == 1)
            {
                return;
            }
            if (timeMode == 0)
            {
                dayBtn.BackgroundImage = Properties.Resources.dayBtnOff;
                dayBtn.ForeColor = Color.Black;
                dayBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                dayBtn.Refresh();
            }
            weekBtn.BackgroundImage = Properties.Resources.weekBtnOn;
            weekBtn.ForeColor = Color.White; ;
            weekBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
            weekBtn.Refresh();
            timeMode = 1;
            setAvg();
            ChartCreate();
        }

        /// <summary>
        /// The unit buttons follow the same radio pattern over four buttons; they also hide or show
        /// the slider, since only the time unit uses it.
        /// </summary>
        private void powerBtn_Click(object sender, EventArgs e)
        {
            if (unitMode == 0)
            {
                return;
            }
            if (unitMode == 1)
            {
                voltageBtn.BackgroundImage = Properties.Resources.vwBtnOff;
                voltageBtn.ForeColor = Color.Black;
                voltageBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                voltageBtn.Refresh();
            }
            else if (unitMode == 2)
            {
                timeBtn.BackgroundImage = Properties.Resources.vwBtnOff;
                timeBtn.ForeColor = Color.Black;
                timeBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                timeBtn.Refresh();
            }
            else if (unitMode == 3)
            {
                resistanceBtn.BackgroundImage = Properties.Resources.rvwBtnOff;
                resistanceBtn.ForeColor = Color.Black;
                resistanceBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                resistanceBtn.Refresh();
            }
            powerBtn.BackgroundImage = Properties.Resources.vvBtnOn;
            powerBtn.ForeColor = Color.White;
            powerBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
            powerBtn.Refresh();
            setSlider(false);
            unitMode = 0;
            setAvg();
            ChartCreate();
        }

        private void voltageBtn_Click(object sender, EventArgs e)
        {
            if (unitMode == 1)
            {
                return;
            }
            if (unitMode == 0)
            {
                powerBtn.BackgroundImage = Properties.Resources.vvBtnOff;
                powerBtn.ForeColor = Color.Black;
                powerBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                powerBtn.Refresh();
            }
            else if (unitMode == 2)
            {
                timeBtn.BackgroundImage = Properties.Resources.vwBtnOff;
                timeBtn.ForeColor = Color.Black;
                timeBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                timeBtn.Refresh();
            }
            else if (unitMode == 3)
            {
                resistanceBtn.BackgroundImage = Properties.Resources.rvwBtnOff;
                resistanceBtn.ForeColor = Color.Black;
                resistanceBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                resistanceBtn.Refresh();
            }
            voltageBtn.BackgroundImage = Properties.Resources.vwBtnOn;
            voltageBtn.ForeColor = Color.White;
            voltageBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
            voltageBtn.Refresh();
            setSlider(false);
            unitMode = 1;
            setAvg();
            ChartCreate();
        }

        private void timeBtn_Click(object sender, EventArgs e)
        {
            if (unitMode == 2)
            {
                return;
            }
            if (unitMode == 1)
            {
                voltageBtn.BackgroundImage = Properties.Resources.vwBtnOff;
                voltageBtn.ForeColor = Color.Black;
                voltageBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                voltageBtn.Refresh();
            }
            else if (unitMode == 0)
            {
                powerBtn.BackgroundImage = Properties.Resources.vvBtnOff;
                powerBtn.ForeColor = Color.Black;
                powerBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                powerBtn.Refresh();
            }
            else if (unitMode == 3)
            {
                resistanceBtn.BackgroundImage = Properties.Resources.rvwBtnOff;
                resistanceBtn.ForeColor = Color.Black;
                resistanceBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                resistanceBtn.Refresh();
            }
            timeBtn.BackgroundImage = Properties.Resources.vwBtnOn;
            timeBtn.ForeColor = Color.White;
            timeBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
            timeBtn.Refresh();
            // Time is the only unit with a variable column count, so the slider appears here.
            setSlider(true);
            unitMode = 2;
            setAvg();
            ChartCreate();
        }
        private void resistanceBtn_Click(object sender, EventArgs e)
        {
            if (unitMode == 3)
            {
                return;
            }
            if (unitMode == 1)
            {
                voltageBtn.BackgroundImage = Properties.Resources.vwBtnOff;
                voltageBtn.ForeColor = Color.Black;
                voltageBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                voltageBtn.Refresh();
            }
            else if (unitMode == 2)
            {
                timeBtn.BackgroundImage = Properties.Resources.vwBtnOff;
                timeBtn.ForeColor = Color.Black;
                timeBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                timeBtn.Refresh();
            }
            else if (unitMode == 0)
            {
                powerBtn.BackgroundImage = Properties.Resources.vvBtnOff;
                powerBtn.ForeColor = Color.Black;
                powerBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                powerBtn.Refresh();
            }
            resistanceBtn.BackgroundImage = Properties.Resources.rvwBtnOn;
            resistanceBtn.ForeColor = Color.White;
            resistanceBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
            setSlider(false);
            unitMode = 3;
            setAvg();
            ChartCreate();
        }
        /// <summary>
        /// Fires whenever the slider value changes, including changes made by the step buttons.
        /// </summary>
        private void slider_ValueChanged(object sender, EventArgs e)
        {
            setAvg();
            ChartCreate();
        }
        private void exportBtn_MouseDown(object sender, EventArgs e)
        {
            exportBtn.BackgroundImage = Properties.Resources.ImportBtnPressed;
            exportBtn.Refresh();
        }
        /// <summary>
        /// Asks for a save path with PDF offered first. The extension of the chosen file decides
        /// the format, and the last query code and chartRange are passed on, so export covers the
        /// range last drawn by ChartCreate.
        /// </summary>
        private void exportBtn_MouseUP(object sender, EventArgs e)
        {
            exportBtn.BackgroundImage = Properties.Resources.ImportBtn;
            exportBtn.Refresh();
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "pdf files (*.pdf)|*.pdf|csv files (*.csv)|*.csv";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.InitialDirectory = Global.getRootPath();
            saveFileDialog1.FileName = "Data";
            string path = null;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                path = saveFileDialog1.FileName;
            }
            // Repaints the control after the modal dialog closes over it.
            this.Refresh();

            if (path != null)
            {
                // Any extension other than ".pdf" is exported as CSV, compared case-insensitively.
                var ext = System.IO.Path.GetExtension(path).ToLower();

                GetDataForm dlg = new GetDataForm(ext == ".pdf" ? (byte)DataType.PDF : (byte)DataType.CSV, path, mMode, chartRange);
                Point p = new Point();
                p.X = this.Location.X + 840;
                p.Y = this.Location.Y + 345;
                // Offsets the dialog by 840 and 345 from this control's position, then converts
                // through the parent into screen coordinates, which is what a form's Location
                // uses.
                dlg.Location = this.Parent.PointToScreen(p);
                dlg.ShowDialog();
                dlg.Dispose();
            }
        }

        /// <summary>
        /// Steps the slider down by one while above its minimum; in the designer layout this button
        /// sits at the slider's left end.
        /// </summary>
        private void sliderAddBtn_Click(object sender, EventArgs e)
        {
            if (slider1.Value > slider1.Minimum)
            {
                slider1.Value -= 1;
                setAvg();
                ChartCreate();
            }
        }

        /// <summary>
        /// Steps the slider up by one while below its maximum (15 in the designer), which adds one
        /// date column.
        /// </summary>
        private void sliderMinusBtn_Click(object sender, EventArgs e)
        {
            if (slider1.Value < slider1.Maximum)
            {
                slider1.Value += 1;
                setAvg();
                ChartCreate();
            }
        }

        /// <summary>
        /// Moving over the annotation hides it and resets mIndex, so the next move over a column
        /// shows it again.
        /// </summary>
        private void annoation_MouseMove(object sender, MouseEventArgs e)
        {
            Console.WriteLine("annoation_MouseMove");
            annoationControl1.Hide();
            mIndex = -1;
        }

        /// <summary>
        /// Shows the value popup above a column when the pointer is inside that column's drawn
        /// area, and hides it otherwise.
        /// </summary>
        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.X > chart1.Left + chart1.Margin.Left && e.Location.X < chart1.Width - chart1.Margin.Right 
                && e.Location.Y > 0 && e.Location.Y < chart1.Height - chart1.Margin.Bottom)
            {
                Axis xAxis = chart1.ChartAreas[0].AxisX;
                Axis yAxis = chart1.ChartAreas[0].AxisY;
                try
                {

                    // Converts the pointer's pixels into axis values so the column hit test works
                    // in the same units as the drawn points.
                    double newX = xAxis.PixelPositionToValue(e.Location.X);
                    double newY = yAxis.PixelPositionToValue(e.Location.Y);
                    double GridMin = yAxis.Maximum / (chart1.Height * yAxis.MaximumAutoSize / 100f);
                    // Finds the nearest column by truncation. For power, an x of 3.2 gives (3.2 -
                    // 0 - 0.5) / 1 = 2.7, so i is 2, the column drawn at 3.
                    int i = (int)((newX - xAxis.IntervalOffset - xAxis.Interval / 2) / xAxis.Interval);
                    if (i >= 0 && i < mTotalSteps)
                    {
                        // Uses the same minimum visible height as the drawing, so short columns
                        // stay hoverable.
                        double h = chartData[i] != 0 && chartData[i] < GridMin ? GridMin : chartData[i];
                        // A hit must lie within 0.4 intervals of the column centre and between
                        // zero and the column's displayed height.
                        if (newX >= xAxis.IntervalOffset + xAxis.Interval * (i + 0.6) && newX <= xAxis.IntervalOffset + xAxis.Interval * (i + 1.4) && newY >= 0 && newY <= h)
                        {
                            if (mIndex != i)
                            {
                                mIndex = i;
                                // Non-time units cover one period, so every column shares date
                                // entry 0; the time unit has a date per column.
                                int index = unitMode != 2 ? 0 : i;
                                string date;
                                if (timeMode == 0)
                                {
                                    date = chartDay[index].ToString("00") + "," + Properties.Resources.ResourceManager.GetObject("month" + chartMonth[index]) + "," + (chartYear[index] + 2000).ToString("0000");
                                    //daily
                                }
                                else
                                {
                                    date = chartMonth[index].ToString("00") + " Week," + (chartYear[index] + 2000).ToString("0000");
                                    //weekly

                                }
                                annoationControl1.setDate(date);
                                annoationControl1.setUnit((chartMode == 1) ? "Sec" : ((chartMode == 2) ? "W.Sec" : "puff"));
                                // Puff counts are shown as stored; seconds and energy are rounded
                                // to one decimal.
                                annoationControl1.setData(chartMode == 0 ? chartData[i].ToString() : chartData[i].ToString("0.0"));
                                annoationControl1.txtFix();
                                // Centres the popup horizontally on the column and places its
                                // bottom at the column top, shifted by the chart's offset inside
                                // this control.
                                annoationControl1.Left = (int)xAxis.ValueToPixelPosition(xAxis.IntervalOffset + xAxis.Interval * (i + 1)) - annoationControl1.Width / 2;
                                annoationControl1.Top = (int)yAxis.ValueToPixelPosition(chartData[i]) + chart1.Top - annoationControl1.Height;
                                annoationControl1.Show();
                            }
                        }
                        else
                        {
                            if (mIndex != -1)
                            {
                                annoationControl1.Hide();
                                mIndex = -1;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception from the pixel-to-value conversion or the popup update is
                    // written to the console, and this move is ignored.
                    Console.WriteLine(ex);
                }
            }
        }

        private void sourceBtn_MouseDown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Refreshes the device list before showing it, but only when it is not already open.
        /// </summary>
        private void sourceBtn_MouseUP(object sender, EventArgs e)
        {
            if (!deviceSelectControl1.Visible)
            {
                deviceSelectControl1.updateWin();
                deviceSelectControl1.Show();
            }
        }
        /// <summary>
        /// Picking a device recomputes the average and redraws with the current modes and dates.
        /// </summary>
        private void DeviceSelectControlClick(object sender)
        {
            setAvg();
            ChartCreate();
        }
    }
}
