/*
 * Shows a home panel that reads the shared Global.sysData state and presents it as puff counters,
 * three flavor codes and a 13-day stacked column chart, or shows an introduction text block when
 * that data is not valid. updateWin is the refresh entry point: it switches visibility with
 * setVisible, fills the labels and buttons, and calls ChartCreate, which asks
 * Global.sysData.setChartData for one value per day in the mode held in chartMode. The three
 * chart-mode buttons change chartMode and rebuild the chart. The reset buttons copy the system
 * data buffer, zero a byte range, write it back with setSysTemData and call updateWin again. The
 * navigation and flavor buttons raise PageChangeClick with a page number, and every image button
 * swaps between pressed and normal background images on mouse down and up.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;

namespace CalvoRix
{

    /// <summary>
    /// Derives from CustUserControl and overrides its updateWin, so the host can refresh this panel
    /// after Global.sysData changes.
    /// </summary>
    public class HomeControl : CustUserControl
    {
        private Button vaporingRecordBtn;
        private Button modeSettingsBtn;
        private Button configurationBtn;
        private CustomButton dataImportBtn;
        private System.ComponentModel.IContainer components;
        private Chart chart1;
        private PictureBox pictureBox1;
        private Label label1;
        private CustomButton byPuffsBtn;
        private CustomButton byTimeBtn;
        private CustomButton byEnergyBtn;
        private CustomButton resetPuffBtn;
        private CustomButton resetFlavorBtn;
        private PictureBox pictureBox2;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        /// <summary>
        /// totalPuffsTxt and currentPuffsTxt are set only by updateWin, from
        /// Global.sysData.totalPuffs and Global.sysData.puffs.
        /// </summary>
        private Label totalPuffsTxt;
        private Label currentPuffsTxt;
        /// <summary>
        /// The text of the three flavor buttons comes from fixed byte offsets in
        /// Global.sysData.data, formatted with hyphens in updateWin.
        /// </summary>
        private Button flavorOneBtn;
        private Button flavorTwoBtn;
        private Button flavorThreeBtn;
        private PictureBox pictureBox3;
        private Label label7;
        private Label label8;
        private Label label9;
        private PictureBox pictureBox4;
        /// <summary>
        /// Chart mode shared by the three mode buttons and ChartCreate: 0 is puffs, 1 is time, 2 is
        /// energy. This matches the Y-axis title chosen in ChartCreate. It is passed unchanged to
        /// setChartData.
        /// </summary>
        private byte chartMode = 0;

        /// <summary>
        /// Raised with an integer page code: 1, 2 and 3 from the three large navigation buttons,
        /// and 4, 5 and 6 from the three flavor buttons.
        /// </summary>
        public event HomeControlClickHandler PageChangeClick;

        /* As the windows title bar X, Max, Min overlay this window and cause window flicker,
         * So cancel using the SetStyle function to double buffered instead of CreateParams, 
         * It will overlay transparent, minimizable, maximizable
         */
        protected override CreateParams CreateParams {
			get {
				CreateParams createParam = base.CreateParams;
				// Setting the composited extended style makes Windows paint this control and its
				// children together with double buffering, which keeps overlapping children from
				// flickering while they repaint.
				createParam.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED
				return createParam;
			}
        }

        public HomeControl()
        {
            // This must run before the handler registrations below, because the buttons only exist
            // once InitializeComponent has created them.
            this.InitializeComponent();

            //Register button event
            this.dataImportBtn.MouseDown += new MouseEventHandler(this.dataImportBtn_MouseDown);
            // The actions run on MouseUp and not on Click, so the pressed image set on MouseDown
            // is always restored before the action starts.
            this.dataImportBtn.MouseUp += new MouseEventHandler(this.dataImportBtn_MouseUP);

            this.configurationBtn.MouseDown += new MouseEventHandler(this.configurationBtn_MouseDown);
            this.configurationBtn.MouseUp += new MouseEventHandler(this.configurationBtn_MouseUP);

            this.modeSettingsBtn.MouseDown += new MouseEventHandler(this.modeSettingsBtn_MouseDown);
            this.modeSettingsBtn.MouseUp += new MouseEventHandler(this.modeSettingsBtn_MouseUP);

            this.vaporingRecordBtn.MouseDown += new MouseEventHandler(this.vaporingRecordBtn_MouseDown);
            this.vaporingRecordBtn.MouseUp += new MouseEventHandler(this.vaporingRecordBtn_MouseUP);

            this.resetPuffBtn.MouseDown += new MouseEventHandler(this.resetPuffBtn_MouseDown);
            this.resetPuffBtn.MouseUp += new MouseEventHandler(this.resetPuffBtn_MouseUP);

            this.resetFlavorBtn.MouseDown += new MouseEventHandler(this.resetFlavorBtn_MouseDown);
            this.resetFlavorBtn.MouseUp += new MouseEventHandler(this.resetFlavorBtn_MouseUP);

            //Initialize chart data
            this.chart1.PaletteCustomColors = new Color[]{Global.BLUE_FACE_COLOR, Global.YELLOW_FACE_COLOR, Global.ORANGE_FACE_COLOR};
            // An X grid interval of 1 draws one vertical grid line per day column.
            this.chart1.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
        }

        /// <summary>
        /// When true, the data widgets are shown and the introduction widgets (label7, label8,
        /// label9, pictureBox3, pictureBox4) are hidden; when false, the reverse. The three large
        /// navigation buttons are not touched, so they stay visible in both states.
        /// </summary>
        public void setVisible(bool visible)
        {
            this.flavorThreeBtn.Visible = visible;
            this.flavorTwoBtn.Visible = visible;
            this.flavorOneBtn.Visible = visible;
            this.currentPuffsTxt.Visible = visible;
            this.totalPuffsTxt.Visible = visible;
            this.pictureBox2.Visible = visible;

            this.label6.Visible = visible;
            this.label5.Visible = visible;
            this.label3.Visible = visible;
            this.label4.Visible = visible;
            this.label2.Visible = visible;
            this.resetPuffBtn.Visible = visible;
            this.resetFlavorBtn.Visible = visible;
            this.byEnergyBtn.Visible = visible;

            this.byTimeBtn.Visible = visible;
            this.byPuffsBtn.Visible = visible;
            this.label1.Visible = visible;
            this.pictureBox1.Visible = visible;
            this.dataImportBtn.Visible = visible;
            this.chart1.Visible = visible;

            this.label9.Visible = !visible;
            this.label8.Visible = !visible;
            this.label7.Visible = !visible;
            this.pictureBox3.Visible = !visible;
            this.pictureBox4.Visible = !visible;
        }

        /// <summary>
        /// When sysData.valid is false, only the introduction view is shown. Otherwise the counters
        /// and chart are refreshed first, then the flavor codes. Each code is decoded as UTF-8 from
        /// an offset, with a length from Global.getStringArrayLen, and gets a hyphen after its 3rd
        /// and 7th characters. For example, "ABCDEFGH" becomes "ABC-DEFGH" and then "ABC-DEF-GH",
        /// because the second insert counts the first hyphen. A 5-character "ABCDE" becomes only
        /// "ABC-DE", since its length of 6 is not above 7.
        /// </summary>
        public override void updateWin()
        {
            if (Global.sysData.valid)
            {
                setVisible(true);
                ChartCreate();
                this.totalPuffsTxt.Text = Global.sysData.totalPuffs.ToString();
                this.currentPuffsTxt.Text = Global.sysData.puffs.ToString();

                string str;
                // Device type 3 has only one flavor slot, read from offset 162. The other two
                // buttons are blanked and their captions greyed. The flavor two and three click
                // handlers also ignore clicks for this type.
                if (Global.sysData.deviceType == 3)
                {
                    str = System.Text.Encoding.UTF8.GetString(Global.sysData.data, 162, Global.getStringArrayLen(Global.sysData.data, 162, 8));
                    if (str.Length > 3)
                        str = str.Insert(3, "-");
                    if (str.Length > 7)
                        str = str.Insert(7, "-");
                    this.flavorOneBtn.Text = str;

                    this.flavorTwoBtn.Text = "";
                    this.flavorThreeBtn.Text = "";
                    this.label5.ForeColor = Color.FromArgb(141, 141, 141);
                    this.label6.ForeColor = Color.FromArgb(141, 141, 141);
                    return;
                }

                // The captions are set back to white here, because a previous refresh for device
                // type 3 may have greyed them.
                this.label5.ForeColor = Color.FromArgb(255, 255, 255);
                this.label6.ForeColor = Color.FromArgb(255, 255, 255);

                // The three flavor slots sit 32 bytes apart, at offsets 152, 184 and 216.
                str = System.Text.Encoding.UTF8.GetString(Global.sysData.data, 152,
                										  Global.getStringArrayLen(Global.sysData.data, 152, 8));
                if (str.Length > 3)
                    str = str.Insert(3, "-");
                if (str.Length > 7)
                    str = str.Insert(7, "-");
                this.flavorOneBtn.Text = str;
                str = System.Text.Encoding.UTF8.GetString(Global.sysData.data, 184,
                                                                Global.getStringArrayLen(Global.sysData.data, 184, 8));
                if (str.Length > 3)
                    str = str.Insert(3, "-");
                if (str.Length > 7)
                    str = str.Insert(7, "-");
                this.flavorTwoBtn.Text = str;
                str = System.Text.Encoding.UTF8.GetString(Global.sysData.data, 216,
                                                				Global.getStringArrayLen(Global.sysData.data, 216, 8));
                if (str.Length > 3)
                    str = str.Insert(3, "-");
                if (str.Length > 7)
                    str = str.Insert(7, "-");
                this.flavorThreeBtn.Text = str;
                return;
            }
            setVisible(false);
        }

        /// <summary>
        /// Builds 13 day ranges ending today, where each date is stored as a byte year offset from
        /// 2000, plus month and day. Entry 0 also carries the range count. setChartData fills one
        /// value per day into tmpData and returns the largest value. It also returns a threshold
        /// through purgeData1, which splits each day's value across the three stacked series. Only
        /// the first 13 of the 31 slots are used here.
        /// </summary>
        private void ChartCreate()
        {
            DateTime dt = DateTime.Now;
            // Twelve days back plus today gives the 13 columns that rangeCnt counts.
            DateTime dt1 = dt.AddDays(-12);  //Last week
            
            byte rangeCnt = 13;
            double[] tmpData = new double[31];
            DateRange[] chartRange = new DateRange[31];
            for (int i = 0; i < 31; i++)
                chartRange[i] = new DateRange();

            double maxValue = 25;
            double purgeData = 25;
            double purgeData1 = 0, purgeData2 = 0, purgeData3 = 0, m3 = 0;

            double[] stackData = new double[2];
            
            chartRange[0].range = rangeCnt;
            // Dates before 2000 cannot be stored as a byte offset from 2000, so the range is
            // clamped to start on 1 January 2000.
            if (dt1.Year < 2000)
            {
                dt1 = new DateTime(2000, 1, 1);
                chartRange[0].year = 0;
                chartRange[0].month = 1;
                chartRange[0].day = 1;
            }
            else
            {
                chartRange[0].year = (byte)(dt1.Year - 2000);
                chartRange[0].month = (byte)dt1.Month;
                chartRange[0].day = (byte)dt1.Day;
            }

            // Initializes X-axis data
            for (int i = 1; i < rangeCnt; ++i)
            {
                // dt is reused here, so after the loop it holds the last day (dt1 plus 12). The
                // label loop below relies on this when it counts back from dt. In the clamped
                // case, that last day is 13 January 2000 and not today.
                dt = dt1.AddDays(i);
                chartRange[i].year = (byte)(dt.Year - 2000);
                chartRange[i].month = (byte)dt.Month;
                chartRange[i].day = (byte)dt.Day;
            }

            // Obtain X-axis corresponding data
            maxValue = Global.sysData.setChartData(11, chartRange, tmpData, rangeCnt, 
            									  ref purgeData1, ref purgeData2, ref purgeData3, ref m3, chartMode, false);
            
            // The Y maximum is at least 25, and a larger value is rounded up to a multiple of 5.
            // For example, 37 gives Ceiling(7.4) × 5 = 40, and the interval set below is then 40 /
            // 5 = 8, for five grid steps.
            if (maxValue < 25)
                maxValue = 25;
            else if(maxValue > 25) // Round up to a multiple of 5
                maxValue = Math.Ceiling(maxValue / 5) * 5;
            // The value returned in purgeData1 gives two stacking thresholds, half and full. A
            // threshold of 10 gives 5 and 10.
            purgeData = purgeData1;  
            stackData[0] = purgeData / 2;
            stackData[1] = purgeData;

            // Series1 is the bottom segment of each stacked column, Series2 the middle and Series3
            // the top.
            Series series1 = this.chart1.Series[0];
            Series series2 = this.chart1.Series[1];
            Series series3 = this.chart1.Series[2];
            Axis axisX = this.chart1.ChartAreas[0].AxisX;
            Axis axisY = this.chart1.ChartAreas[0].AxisY;
            
            axisY.Maximum = maxValue;
            axisY.Interval = maxValue / 5;
            axisY.MajorGrid.Interval = axisY.Interval;
            axisY.Title = (chartMode == 1) ? "Time" : ((chartMode == 2) ? "Energy" : "Puff");

            // ChartCreate runs on every refresh and mode change, so old points and labels must be
            // cleared or columns would pile up.
            series1.Points.Clear();
            series2.Points.Clear();
            series3.Points.Clear();
            axisX.CustomLabels.Clear();

            // This is the Y value that matches one unit of the pixel span computed from the chart
            // height. A non-zero bottom segment smaller than this is raised to it so that it still
            // shows. For example, if the span were 125 and the maximum 25, this would be 0.2.
            double axisMin = axisY.Maximum / (this.chart1.Height * axisY.MaximumAutoSize / 100f);
            for (int i = 0; i < rangeCnt; i++)
            {
                //  Display the X axis date
                CustomLabel customLabel = new CustomLabel();
                // At i = 0 this gives dt minus 12 days, the first day. Points added with only a Y
                // value are numbered 1, 2, and so on, so a label from i + 0.5 to i + 1.5 is
                // centred on column i + 1. The month name is looked up from the resources as
                // "month" followed by the month number.
                DateTime dt2 = dt.AddDays(i - 12);
                customLabel.FromPosition = i + 0.5;
                customLabel.ToPosition = i + 1.5;
                customLabel.Text = dt2.Day + ", " + Properties.Resources.ResourceManager.GetObject("month" + dt2.Month);
                customLabel.RowIndex = 0;
                axisX.CustomLabels.Add(customLabel);

                // Each day's value is split top-down by the thresholds. With thresholds 5 and 10,
                // a value of 13 gives 3 to Series3, 5 to Series2 and 5 to Series1, while a value
                // of 4 gives 0, 0 and 4. If the threshold is 0, any positive value goes entirely
                // into Series3.
                purgeData1 = tmpData[i];
                if (purgeData1 > stackData[1])
                {
                    series3.Points.Add(new double[]{purgeData1 - stackData[1]});  // separated purge value;
                    purgeData1 = stackData[1];
                }
                else series3.Points.Add(new double[]{0});

                if (purgeData1 > stackData[0])  
                {
                    series2.Points.Add(new double[]{purgeData1 - stackData[0]});
                    purgeData1 = stackData[0];
                }
                else series2.Points.Add(new double[]{0});
                
                if (purgeData1 != 0 && purgeData1 < axisMin)  // To ensure can see the histogram when the value is small;
                    series1.Points.Add(new double[]{axisMin});  
                else
                    series1.Points.Add(new double[]{purgeData1});
            }
        }

        /// <summary>
        /// Refresh repaints at once, so the pressed image shows while the mouse button is held
        /// down.
        /// </summary>
        private void resetPuffBtn_MouseDown(object sender, EventArgs e)
        {
            this.resetPuffBtn.BackgroundImage = Properties.Resources.resetPuffPressed;
            this.resetPuffBtn.Refresh();
        }

        /// <summary>
        /// Continues only when the confirmation dialog returns Yes and CheckDevice(false) returns
        /// 0. The edit is made on a copy of the buffer, and the panel is refreshed only when
        /// setSysTemData reports success.
        /// </summary>
        private void resetPuffBtn_MouseUP(object sender, EventArgs e)
        {
            this.resetPuffBtn.BackgroundImage = Properties.Resources.resetPuff;
            using (ResetPuffForm dlg = new ResetPuffForm())
                if (dlg.ShowDialog() != DialogResult.Yes)
                    return;
            if (Global.scsi.CheckDevice(false) == 0)
            {
                //set zero for TAG_TOTALPUFF(2, 4)
                byte[] data = new byte[SystemData.SYSDATA_SIZE];
                System.Array.Copy(Global.sysData.data, data, SystemData.SYSDATA_SIZE);
                // Clears the 4 bytes starting at offset 2, which the comment above names as the
                // total puff tag.
                System.Array.Clear(data, 2, 4);
                if (Global.sysData.setSysTemData(data, true))
                    updateWin();
            }
        }

        private void resetFlavorBtn_MouseDown(object sender, EventArgs e)
        {
            this.resetFlavorBtn.BackgroundImage = Properties.Resources.resetflavorPressed;
            this.resetFlavorBtn.Refresh();
        }
        /// <summary>
        /// Unlike the puff reset, this asks for no confirmation. Clearing 96 bytes from offset 128
        /// covers every flavor code that updateWin reads, at 152, 162, 184 and 216, plus the 8
        /// bytes after each.
        /// </summary>
        private void resetFlavorBtn_MouseUP(object sender, EventArgs e)
        {
            this.resetFlavorBtn.BackgroundImage = Properties.Resources.resetflavor;
            if (Global.scsi.CheckDevice(false) == 0)
            {
                //set zero for flavor data(128, 96)
                byte[] data = new byte[SystemData.SYSDATA_SIZE];
                System.Array.Copy(Global.sysData.data, data, SystemData.SYSDATA_SIZE);
                System.Array.Clear(data, 128, 96);
                data[117] = 3;  //defshowFlavor
                if (Global.sysData.setSysTemData(data, true))
                    updateWin();
            }
        }

        private void vaporingRecordBtn_MouseDown(object sender, EventArgs e)
        {
            this.vaporingRecordBtn.BackgroundImage = Properties.Resources.vaporingRecordMainPressed;
            this.vaporingRecordBtn.Refresh();
        }

        /// <summary>
        /// Raises page 1 only when the device is not in safe mode and a handler is attached.
        /// </summary>
        private void vaporingRecordBtn_MouseUP(object sender, EventArgs e)
        {
            this.vaporingRecordBtn.BackgroundImage = Properties.Resources.vaporingRecordMain;
            if (!Global.sysData.safeMode && this.PageChangeClick != null)
                this.PageChangeClick(this, 1);
        }

        private void modeSettingsBtn_MouseDown(object sender, EventArgs e)
        {
            this.modeSettingsBtn.BackgroundImage = Properties.Resources.modelSettingMainPressed;
            this.modeSettingsBtn.Refresh();
        }

        /// <summary>
        /// Same rule as the vaporing record button, but raises page 2.
        /// </summary>
        private void modeSettingsBtn_MouseUP(object sender, EventArgs e)
        {
            this.modeSettingsBtn.BackgroundImage = Properties.Resources.modelSettingMain;
            if (!Global.sysData.safeMode && this.PageChangeClick != null)
                this.PageChangeClick(this, 2);
        }

        private void configurationBtn_MouseDown(object sender, MouseEventArgs e)
        {
            this.configurationBtn.BackgroundImage = Properties.Resources.configurationMainPressed;
            this.configurationBtn.Refresh();
        }

        /// <summary>
        /// Same rule, raising page 3.
        /// </summary>
        private void configurationBtn_MouseUP(object sender, MouseEventArgs e)
        {
            this.configurationBtn.BackgroundImage = Properties.Resources.configurationMain;
            if (!Global.sysData.safeMode && this.PageChangeClick != null)
                this.PageChangeClick(this, 3);
        }

        private void dataImportBtn_MouseDown(object sender, EventArgs e)
        {
            this.dataImportBtn.BackgroundImage = Properties.Resources.dataImportPressed;
            this.dataImportBtn.Refresh();
        }

        /// <summary>
        /// Runs only when CheckDevice(false) returns 0. gotRecords is zeroed before the dialog
        /// opens, so the message afterwards reports only the records read by this import. The
        /// dialog is modal, so updateWin runs only after it has closed.
        /// </summary>
        private void dataImportBtn_MouseUP(object sender, EventArgs e)
        {
            this.dataImportBtn.BackgroundImage = Properties.Resources.dataImport;
            if (Global.scsi.CheckDevice(false) != 0)
                return;
             
            GetDataForm getForm = new GetDataForm(0, null, 0, null);

            Global.sysData.gotRecords = 0;
            getForm.Location = this.PointToScreen(new Point(this.Location.X + 720, this.Location.Y - 98));
            getForm.ShowDialog();
            getForm.Dispose();
            updateWin();
            Global.ShowMsg("Read the record number: " + Global.sysData.gotRecords);
        }

        /// <summary>
        /// Does nothing if puff mode is already active. Otherwise the currently active button, time
        /// or energy as read from chartMode, is switched to its off look. chartMode is set before
        /// ChartCreate because ChartCreate reads it.
        /// </summary>
        private void byPuffsBtn_Click(object sender, EventArgs e)
        {
            if (chartMode == 0)
                return;

            if (chartMode == 1)
            {
                this.byTimeBtn.BackgroundImage = Properties.Resources.byTimeOff;
                this.byTimeBtn.ForeColor = Color.Black;
                this.byTimeBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                this.byTimeBtn.Refresh();
            }
            else
            {
                this.byEnergyBtn.BackgroundImage = Properties.Resources.byEnergyOff;
                this.byEnergyBtn.ForeColor = Color.Black;
                this.byEnergyBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                this.byEnergyBtn.Refresh();
            }

            this.byPuffsBtn.BackgroundImage = Properties.Resources.byPuffOn;
            this.byPuffsBtn.ForeColor = Color.White;
            this.byPuffsBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
            this.byPuffsBtn.Refresh();
            chartMode = 0;
            ChartCreate();
        }

        /// <summary>
        /// Same pattern as the puff button, for mode 1. The else branch here covers energy mode.
        /// </summary>
        private void byTimeBtn_Click(object sender, EventArgs e)
        {
            if (chartMode == 1)
                return;

            if (chartMode == 0)
            {
                this.byPuffsBtn.BackgroundImage = Properties.Resources.byPuffOff;
                this.byPuffsBtn.ForeColor = Color.Black;
                this.byPuffsBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                this.byPuffsBtn.Refresh();
            }
            else
            {
                this.byEnergyBtn.BackgroundImage = Properties.Resources.byEnergyOff;
                this.byEnergyBtn.ForeColor = Color.Black;
                this.byEnergyBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                this.byEnergyBtn.Refresh();
            }

            this.byTimeBtn.BackgroundImage = Properties.Resources.byTimeOn;
            this.byTimeBtn.ForeColor = Color.White;
            this.byTimeBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
            this.byTimeBtn.Refresh();
            chartMode = 1;
            ChartCreate();
        }

        /// <summary>
        /// Same pattern, for mode 2. The else branch here covers time mode.
        /// </summary>
        private void byEnergyBtn_Click(object sender, EventArgs e)
        {
            if (chartMode == 2)
                return;

            if (chartMode == 0)
            {
                this.byPuffsBtn.BackgroundImage = Properties.Resources.byPuffOff;
                this.byPuffsBtn.ForeColor = Color.Black;
                this.byPuffsBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                this.byPuffsBtn.Refresh();
            }
            else
            {
                this.byTimeBtn.BackgroundImage = Properties.Resources.byTimeOff;
                this.byTimeBtn.ForeColor = Color.Black;
                this.byTimeBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
                this.byTimeBtn.Refresh();
            }

            this.byEnergyBtn.BackgroundImage = Properties.Resources.byEnergyOn;
            this.byEnergyBtn.ForeColor = Color.White;
            this.byEnergyBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
            this.byEnergyBtn.Refresh();
            chartMode = 2;
            ChartCreate();
        }

        // Jump to the corresponding individual configuration directly
        private void flavorOneBtn_Click(object sender, EventArgs e)
        {
            // Flavor one is active for every device type, so it is not checked against deviceType
            // as the other two are.
            if (this.PageChangeClick != null)
                this.PageChangeClick(this, 4);
        }

        private void flavorTwoBtn_Click(object sender, EventArgs e)
        {
            // Device type 3 has no second or third flavor slot, so no page change is raised for
            // these two buttons.
            if (this.PageChangeClick != null && Global.sysData.deviceType != 3)
                this.PageChangeClick(this, 5);
        }

        private void flavorThreeBtn_Click(object sender, EventArgs e)
        {
            if (this.PageChangeClick != null && Global.sysData.deviceType != 3)
                this.PageChangeClick(this, 6); 
        }

        protected override void Dispose(bool disposing)
        {
            // base.Dispose also disposes the child controls added in InitializeComponent.
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every child control. Fonts are scaled by Global.dpiRatio while AutoScaleMode is
        /// None, so positions and sizes stay fixed pixel values. The introduction widgets start
        /// hidden and the data widgets start visible until updateWin calls setVisible. The puff
        /// button starts in its on look, matching the initial chartMode of 0. The three
        /// StackedColumn series must be added in this order, because ChartCreate reads them by
        /// index 0, 1 and 2.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();

			label8 = new Label();
			this.pictureBox4 = new PictureBox();
			this.label9 = new Label();
			this.label7 = new Label();
			this.pictureBox3 = new PictureBox();
			this.flavorThreeBtn = new Button();
			this.flavorTwoBtn = new Button();
			this.flavorOneBtn = new Button();
			this.currentPuffsTxt = new Label();
			this.totalPuffsTxt = new Label();
			this.label6 = new Label();
			this.label5 = new Label();
			this.label4 = new Label();
			this.label3 = new Label();
			this.label2 = new Label();
			this.pictureBox2 = new PictureBox();
			this.resetFlavorBtn = new CustomButton();
			this.resetPuffBtn = new CustomButton();
			this.byEnergyBtn = new CustomButton();
			this.byTimeBtn = new CustomButton();
			this.byPuffsBtn = new CustomButton();
			this.label1 = new Label();
			this.pictureBox1 = new PictureBox();
			this.dataImportBtn = new CustomButton();
			this.configurationBtn = new Button();
			this.modeSettingsBtn = new Button();
			this.vaporingRecordBtn = new Button();
			this.chart1 = new Chart();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
			this.SuspendLayout();
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.BackColor = Color.FromArgb(0, 0, 0, 0);
			label8.Font = new Font("Lucida Sans Unicode", 12f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, 0);
			label8.ForeColor = Color.FromArgb(173, 173, 173);
			label8.Location = new Point(131, 47);
			label8.Name = "label8";
			label8.Size = new Size(1477, 28);
			label8.TabIndex = 34;
			label8.Text = "In order to further enhance the user experience of electronic cigarettes, user preferences of electronic cigarettes, specially in ";
			label8.Visible = false;
			// 
			// pictureBox4
			// 
			this.pictureBox4.BackColor = Color.FromArgb(0, 0, 0, 0);
			this.pictureBox4.BackgroundImage = Properties.Resources.mainArrowIcon;
			this.pictureBox4.Location = new Point(226, 262);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new Size(24, 14);
			this.pictureBox4.TabIndex = 36;
			this.pictureBox4.TabStop = false;
			this.pictureBox4.Visible = false;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = Color.FromArgb(0, 0, 0, 0);
			this.label9.Font = new Font("Lucida Sans Unicode", 12f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label9.ForeColor = Color.FromArgb(173, 173, 173);
			this.label9.Location = new Point(131, 70);
			this.label9.Name = "label9";
			this.label9.Size = new Size(1333, 28);
			this.label9.TabIndex = 35;
			this.label9.Text = "software joined the intuitive user interaction capabilities, better meet user requirements, developed the software.";
			this.label9.Visible = false;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = Color.FromArgb(0, 0, 0, 0);
			this.label7.Font = new Font("Lucida Sans Unicode", 18f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label7.ForeColor = Color.White;
			this.label7.Location = new Point(130, 9);
			this.label7.Name = "label7";
			this.label7.Size = new Size(391, 44);
			this.label7.TabIndex = 33;
			this.label7.Text = "Function Introduction";
			this.label7.Visible = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackColor = Color.FromArgb(0, 0, 0, 0);
			this.pictureBox3.BackgroundImage = Properties.Resources.mainInfoIcon;
			this.pictureBox3.Location = new Point(21, 9);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new Size(86, 80);
			this.pictureBox3.TabIndex = 32;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Visible = false;
			// 
			// flavorThreeBtn
			// 
			this.flavorThreeBtn.BackColor = Color.FromArgb(50, 50, 50);
			this.flavorThreeBtn.FlatAppearance.BorderSize = 0;
			this.flavorThreeBtn.FlatAppearance.MouseDownBackColor = Color.FromArgb(50, 50, 50);
			this.flavorThreeBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(50, 50, 50);
			this.flavorThreeBtn.FlatStyle = FlatStyle.Flat;
			this.flavorThreeBtn.Font = new Font("Lucida Sans Unicode", 15.75f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.flavorThreeBtn.ForeColor = Color.FromArgb(107, 176, 255);
			this.flavorThreeBtn.Location = new Point(154, 166);
			this.flavorThreeBtn.Name = "flavorThreeBtn";
			this.flavorThreeBtn.Size = new Size(165, 31);
			this.flavorThreeBtn.TabIndex = 31;
			this.flavorThreeBtn.UseVisualStyleBackColor = false;
			this.flavorThreeBtn.Click += new EventHandler(this.flavorThreeBtn_Click);
			// 
			// flavorTwoBtn
			// 
			this.flavorTwoBtn.BackColor = Color.FromArgb(50, 50, 50);
			this.flavorTwoBtn.FlatAppearance.BorderSize = 0;
			this.flavorTwoBtn.FlatAppearance.MouseDownBackColor = Color.FromArgb(50, 50, 50);
			this.flavorTwoBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(50, 50, 50);
			this.flavorTwoBtn.FlatStyle = FlatStyle.Flat;
			this.flavorTwoBtn.Font = new Font("Lucida Sans Unicode", 15.75f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.flavorTwoBtn.ForeColor = Color.FromArgb(107, 176, 255);
			this.flavorTwoBtn.Location = new Point(154, 136);
			this.flavorTwoBtn.Name = "flavorTwoBtn";
			this.flavorTwoBtn.Size = new Size(165, 31);
			this.flavorTwoBtn.TabIndex = 30;
			this.flavorTwoBtn.UseVisualStyleBackColor = false;
			this.flavorTwoBtn.Click += new EventHandler(this.flavorTwoBtn_Click);
			// 
			// flavorOneBtn
			// 
			this.flavorOneBtn.BackColor = Color.FromArgb(50, 50, 50);
			this.flavorOneBtn.FlatAppearance.BorderSize = 0;
			this.flavorOneBtn.FlatAppearance.MouseDownBackColor = Color.FromArgb(50, 50, 50);
			this.flavorOneBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(50, 50, 50);
			this.flavorOneBtn.FlatStyle = FlatStyle.Flat;
			this.flavorOneBtn.Font = new Font("Lucida Sans Unicode", 15.75f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.flavorOneBtn.ForeColor = Color.FromArgb(107, 176, 255);
			this.flavorOneBtn.Location = new Point(154, 106);
			this.flavorOneBtn.Name = "flavorOneBtn";
			this.flavorOneBtn.Size = new Size(165, 31);
			this.flavorOneBtn.TabIndex = 29;
			this.flavorOneBtn.UseVisualStyleBackColor = false;
			this.flavorOneBtn.Click += new EventHandler(this.flavorOneBtn_Click);
			// 
			// currentPuffsTxt
			// 
			this.currentPuffsTxt.BackColor = Color.FromArgb(70, 70, 70);
			this.currentPuffsTxt.Font = new Font("Lucida Sans Unicode", 15.75f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.currentPuffsTxt.ForeColor = Color.FromArgb(255, 102, 102);
			this.currentPuffsTxt.Location = new Point(179, 51);
			this.currentPuffsTxt.Name = "currentPuffsTxt";
			this.currentPuffsTxt.Size = new Size(132, 28);
			this.currentPuffsTxt.TabIndex = 28;
			this.currentPuffsTxt.Text = "0";
			this.currentPuffsTxt.TextAlign = ContentAlignment.TopCenter;
			// 
			// totalPuffsTxt
			// 
			this.totalPuffsTxt.BackColor = Color.FromArgb(70, 70, 70);
			this.totalPuffsTxt.Font = new Font("Lucida Sans Unicode", 15.75f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.totalPuffsTxt.ForeColor = Color.White;
			this.totalPuffsTxt.Location = new Point(32, 51);
			this.totalPuffsTxt.Name = "totalPuffsTxt";
			this.totalPuffsTxt.Size = new Size(132, 28);
			this.totalPuffsTxt.TabIndex = 27;
			this.totalPuffsTxt.Text = "0";
			this.totalPuffsTxt.TextAlign = ContentAlignment.TopCenter;
			// 
			// label6
			// 
			this.label6.BackColor = Color.FromArgb(0, 0, 0, 0);
			this.label6.Font = new Font("Lucida Sans Unicode", 11.25f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label6.ForeColor = Color.White;
			this.label6.ImageAlign = ContentAlignment.TopCenter;
			this.label6.Location = new Point(18, 175);
			this.label6.Name = "label6";
			this.label6.Size = new Size(132, 23);
			this.label6.TabIndex = 26;
			this.label6.Text = "Flavor three";
			// 
			// label5
			// 
			this.label5.BackColor = Color.FromArgb(0, 0, 0, 0);
			this.label5.Font = new Font("Lucida Sans Unicode", 11.25f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label5.ForeColor = Color.White;
			this.label5.ImageAlign = ContentAlignment.TopCenter;
			this.label5.Location = new Point(18, 145);
			this.label5.Name = "label5";
			this.label5.Size = new Size(132, 23);
			this.label5.TabIndex = 25;
			this.label5.Text = "Flavor two";
			// 
			// label4
			// 
			this.label4.BackColor = Color.FromArgb(0, 0, 0, 0);
			this.label4.Font = new Font("Lucida Sans Unicode", 11.25f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label4.ForeColor = Color.White;
			this.label4.ImageAlign = ContentAlignment.TopCenter;
			this.label4.Location = new Point(18, 115);
			this.label4.Name = "label4";
			this.label4.Size = new Size(132, 23);
			this.label4.TabIndex = 24;
			this.label4.Text = "Flavor one";
			// 
			// label3
			// 
			this.label3.BackColor = Color.FromArgb(70, 70, 70);
			this.label3.Font = new Font("Lucida Sans Unicode", 11.25f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label3.ForeColor = Color.DarkGray;
			this.label3.Location = new Point(179, 28);
			this.label3.Name = "label3";
			this.label3.Size = new Size(132, 23);
			this.label3.TabIndex = 23;
			this.label3.Text = "Current Puffs";
			this.label3.TextAlign = ContentAlignment.TopCenter;
			// 
			// label2
			// 
			this.label2.BackColor = Color.FromArgb(70, 70, 70);
			this.label2.Font = new Font("Lucida Sans Unicode", 11.25f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label2.ForeColor = Color.DarkGray;
			this.label2.Location = new Point(32, 28);
			this.label2.Name = "label2";
			this.label2.Size = new Size(132, 23);
			this.label2.TabIndex = 22;
			this.label2.Text = "Total Puffs";
			this.label2.TextAlign = ContentAlignment.TopCenter;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = Color.FromArgb(50, 50, 50);
			this.pictureBox2.BackgroundImage = Properties.Resources.puffsBg;
			this.pictureBox2.Location = new Point(21, 20);
			this.pictureBox2.Margin = new Padding(0);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new Size(298, 70);
			this.pictureBox2.TabIndex = 21;
			this.pictureBox2.TabStop = false;
			// 
			// resetFlavorBtn
			// 
			this.resetFlavorBtn.BackgroundImage = Properties.Resources.resetflavor;
			this.resetFlavorBtn.drawShadow = true;
			this.resetFlavorBtn.FlatAppearance.BorderSize = 0;
			this.resetFlavorBtn.FlatStyle = FlatStyle.Flat;
			this.resetFlavorBtn.Font = new Font("Lucida Sans Unicode", 9f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.resetFlavorBtn.ForeColor = Color.White;
			this.resetFlavorBtn.glowWidth = 10F;
			this.resetFlavorBtn.ImeMode = ImeMode.NoControl;
			this.resetFlavorBtn.Location = new Point(338, 213);
			this.resetFlavorBtn.Name = "resetFlavorBtn";
			this.resetFlavorBtn.shadowColor = Color.FromArgb(76, 0, 0, 0);
			this.resetFlavorBtn.Size = new Size(86, 27);
			this.resetFlavorBtn.TabIndex = 20;
			this.resetFlavorBtn.Text = "Reset flavor";
			this.resetFlavorBtn.textXOffset = 0F;
			this.resetFlavorBtn.textYOffset = 0F;
			this.resetFlavorBtn.UseVisualStyleBackColor = true;
			this.resetFlavorBtn.xOffset = 2F;
			this.resetFlavorBtn.yOffset = 2F;
			// 
			// resetPuffBtn
			// 
			this.resetPuffBtn.BackgroundImage = Properties.Resources.resetPuff;
			this.resetPuffBtn.drawShadow = true;
			this.resetPuffBtn.FlatAppearance.BorderSize = 0;
			this.resetPuffBtn.FlatStyle = FlatStyle.Flat;
			this.resetPuffBtn.Font = new Font("Lucida Sans Unicode", 9f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.resetPuffBtn.ForeColor = Color.Black;
			this.resetPuffBtn.glowWidth = 10F;
			this.resetPuffBtn.ImeMode = ImeMode.NoControl;
			this.resetPuffBtn.Location = new Point(338, 22);
			this.resetPuffBtn.Name = "resetPuffBtn";
			this.resetPuffBtn.shadowColor = Color.FromArgb(128, 255, 255, 255);
			this.resetPuffBtn.Size = new Size(86, 27);
			this.resetPuffBtn.TabIndex = 19;
			this.resetPuffBtn.Text = "Reset puff";
			this.resetPuffBtn.textXOffset = 0F;
			this.resetPuffBtn.textYOffset = 0F;
			this.resetPuffBtn.UseVisualStyleBackColor = true;
			this.resetPuffBtn.xOffset = 2F;
			this.resetPuffBtn.yOffset = 2F;
			// 
			// byEnergyBtn
			// 
			this.byEnergyBtn.BackgroundImage = Properties.Resources.byEnergyOff;
			this.byEnergyBtn.drawShadow = true;
			this.byEnergyBtn.FlatAppearance.BorderSize = 0;
			this.byEnergyBtn.FlatStyle = FlatStyle.Flat;
			this.byEnergyBtn.Font = new Font("Lucida Sans Unicode", 9f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.byEnergyBtn.ForeColor = Color.Black;
			this.byEnergyBtn.glowWidth = 10F;
			this.byEnergyBtn.ImeMode = ImeMode.NoControl;
			this.byEnergyBtn.Location = new Point(598, 49);
			this.byEnergyBtn.Name = "byEnergyBtn";
			this.byEnergyBtn.shadowColor = Color.FromArgb(128, 255, 255, 255);
			this.byEnergyBtn.Size = new Size(61, 29);
			this.byEnergyBtn.TabIndex = 18;
			this.byEnergyBtn.Text = "By energy";
			this.byEnergyBtn.textXOffset = 0F;
			this.byEnergyBtn.textYOffset = 0F;
			this.byEnergyBtn.UseVisualStyleBackColor = true;
			this.byEnergyBtn.xOffset = 2F;
			this.byEnergyBtn.yOffset = 2F;
			this.byEnergyBtn.Click += new EventHandler(this.byEnergyBtn_Click);
			// 
			// byTimeBtn
			// 
			this.byTimeBtn.BackgroundImage = Properties.Resources.byTimeOff;
			this.byTimeBtn.drawShadow = true;
			this.byTimeBtn.FlatAppearance.BorderSize = 0;
			this.byTimeBtn.FlatStyle = FlatStyle.Flat;
			this.byTimeBtn.Font = new Font("Lucida Sans Unicode", 9f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.byTimeBtn.ForeColor = Color.Black;
			this.byTimeBtn.glowWidth = 10F;
			this.byTimeBtn.ImeMode = ImeMode.NoControl;
			this.byTimeBtn.Location = new Point(537, 49);
			this.byTimeBtn.Name = "byTimeBtn";
			this.byTimeBtn.shadowColor = Color.FromArgb(128, 255, 255, 255);
			this.byTimeBtn.Size = new Size(61, 29);
			this.byTimeBtn.TabIndex = 17;
			this.byTimeBtn.Text = "By time";
			this.byTimeBtn.textXOffset = 0F;
			this.byTimeBtn.textYOffset = 0F;
			this.byTimeBtn.UseVisualStyleBackColor = true;
			this.byTimeBtn.xOffset = 2F;
			this.byTimeBtn.yOffset = 2F;
			this.byTimeBtn.Click += new EventHandler(this.byTimeBtn_Click);
			// 
			// byPuffsBtn
			// 
			this.byPuffsBtn.BackgroundImage = Properties.Resources.byPuffOn;
			this.byPuffsBtn.drawShadow = true;
			this.byPuffsBtn.FlatAppearance.BorderSize = 0;
			this.byPuffsBtn.FlatStyle = FlatStyle.Flat;
			this.byPuffsBtn.Font = new Font("Lucida Sans Unicode", 9f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.byPuffsBtn.ForeColor = Color.White;
			this.byPuffsBtn.glowWidth = 10F;
			this.byPuffsBtn.ImeMode = ImeMode.NoControl;
			this.byPuffsBtn.Location = new Point(476, 49);
			this.byPuffsBtn.Name = "byPuffsBtn";
			this.byPuffsBtn.shadowColor = Color.FromArgb(76, 0, 0, 0);
			this.byPuffsBtn.Size = new Size(61, 29);
			this.byPuffsBtn.TabIndex = 16;
			this.byPuffsBtn.Text = "By puff";
			this.byPuffsBtn.textXOffset = 0F;
			this.byPuffsBtn.textYOffset = 0F;
			this.byPuffsBtn.UseVisualStyleBackColor = true;
			this.byPuffsBtn.xOffset = 2F;
			this.byPuffsBtn.yOffset = 2F;
			this.byPuffsBtn.Click += new EventHandler(this.byPuffsBtn_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.FromArgb(0, 0, 0, 0);
			this.label1.Font = new Font("Lucida Sans Unicode", 12f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label1.ForeColor = Color.White;
			this.label1.Location = new Point(472, 20);
			this.label1.Name = "label1";
			this.label1.Size = new Size(213, 28);
			this.label1.TabIndex = 15;
			this.label1.Text = "Data of last week";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = Properties.Resources.mainLine;
			this.pictureBox1.Location = new Point(443, 22);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(2, 219);
			this.pictureBox1.TabIndex = 14;
			this.pictureBox1.TabStop = false;
			// 
			// dataImportBtn
			// 
			this.dataImportBtn.BackgroundImage = Properties.Resources.dataImport;
			this.dataImportBtn.drawShadow = true;
			this.dataImportBtn.FlatAppearance.BorderSize = 0;
			this.dataImportBtn.FlatStyle = FlatStyle.Flat;
			this.dataImportBtn.Font = new Font("Lucida Sans Unicode", 9.75f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dataImportBtn.ForeColor = Color.White;
			this.dataImportBtn.glowWidth = 10F;
			this.dataImportBtn.ImeMode = ImeMode.NoControl;
			this.dataImportBtn.Location = new Point(1140, 17);
			this.dataImportBtn.Name = "dataImportBtn";
			this.dataImportBtn.shadowColor = Color.FromArgb(76, 0, 0, 0);
			this.dataImportBtn.Size = new Size(108, 26);
			this.dataImportBtn.TabIndex = 6;
			this.dataImportBtn.Text = "Data Import";
			this.dataImportBtn.textXOffset = 0F;
			this.dataImportBtn.textYOffset = 0F;
			this.dataImportBtn.UseVisualStyleBackColor = true;
			this.dataImportBtn.xOffset = 2F;
			this.dataImportBtn.yOffset = 2F;
			// 
			// configurationBtn
			// 
			this.configurationBtn.Anchor = AnchorStyles.None;
			this.configurationBtn.BackgroundImage = Properties.Resources.configurationMain;
			this.configurationBtn.FlatAppearance.BorderSize = 0;
			this.configurationBtn.FlatStyle = FlatStyle.Flat;
			this.configurationBtn.ForeColor = SystemColors.Control;
			this.configurationBtn.Location = new Point(920, 304);
			this.configurationBtn.Name = "configurationBtn";
			this.configurationBtn.Padding = new Padding(3);
			this.configurationBtn.Size = new Size(210, 245);
			this.configurationBtn.TabIndex = 2;
			this.configurationBtn.TabStop = false;
			this.configurationBtn.UseVisualStyleBackColor = true;
			// 
			// modeSettingsBtn
			// 
			this.modeSettingsBtn.Anchor = AnchorStyles.None;
			this.modeSettingsBtn.BackgroundImage = Properties.Resources.modelSettingMain;
			this.modeSettingsBtn.FlatAppearance.BorderSize = 0;
			this.modeSettingsBtn.FlatStyle = FlatStyle.Flat;
			this.modeSettingsBtn.ForeColor = SystemColors.Control;
			this.modeSettingsBtn.Location = new Point(534, 304);
			this.modeSettingsBtn.Name = "modeSettingsBtn";
			this.modeSettingsBtn.Padding = new Padding(3);
			this.modeSettingsBtn.Size = new Size(210, 245);
			this.modeSettingsBtn.TabIndex = 1;
			this.modeSettingsBtn.TabStop = false;
			this.modeSettingsBtn.UseVisualStyleBackColor = true;
			// 
			// vaporingRecordBtn
			// 
			this.vaporingRecordBtn.Anchor = AnchorStyles.None;
			this.vaporingRecordBtn.BackgroundImage = Properties.Resources.vaporingRecordMain;
			this.vaporingRecordBtn.FlatAppearance.BorderSize = 0;
			this.vaporingRecordBtn.FlatStyle = FlatStyle.Flat;
			this.vaporingRecordBtn.Location = new Point(148, 304);
			this.vaporingRecordBtn.Name = "vaporingRecordBtn";
			this.vaporingRecordBtn.Padding = new Padding(3);
			this.vaporingRecordBtn.Size = new Size(210, 245);
			this.vaporingRecordBtn.TabIndex = 0;
			this.vaporingRecordBtn.TabStop = false;
			this.vaporingRecordBtn.UseVisualStyleBackColor = true;
			// 
			// chart1
			// 
			this.chart1.BackColor = Color.FromArgb(50, 50, 50);
			chartArea1.AxisX.IsLabelAutoFit = false;
			chartArea1.AxisX.LabelStyle.Font = new Font("Microsoft Sans Serif", 8.1f * Global.dpiRatio);
			chartArea1.AxisX.LabelStyle.ForeColor = Color.White;
			chartArea1.AxisX.MajorGrid.LineColor = Color.FromArgb(43, 43, 43);
			chartArea1.AxisX.Title = "time";
			chartArea1.AxisX.TitleAlignment = StringAlignment.Far;
			chartArea1.AxisX.TitleFont = new Font("Microsoft Sans Serif", 8.1f * Global.dpiRatio);
			chartArea1.AxisX.TitleForeColor = Color.Gray;
			chartArea1.AxisX2.IsLabelAutoFit = false;
			chartArea1.AxisX2.LabelStyle.Font = new Font("Microsoft Sans Serif", 8.1f * Global.dpiRatio);
			chartArea1.AxisX2.TitleFont = new Font("Microsoft Sans Serif", 8.1f * Global.dpiRatio);
			chartArea1.AxisY.IsLabelAutoFit = false;
			chartArea1.AxisY.LabelStyle.Font = new Font("Microsoft Sans Serif", 8.1f * Global.dpiRatio);
			chartArea1.AxisY.LabelStyle.ForeColor = Color.White;
			chartArea1.AxisY.MajorGrid.LineColor = Color.FromArgb(43, 43, 43);
			chartArea1.AxisY.Title = "Puff";
			chartArea1.AxisY.TitleFont = new Font("Microsoft Sans Serif", 8.1f * Global.dpiRatio);
			chartArea1.AxisY.TitleForeColor = Color.Gray;
			chartArea1.AxisY2.IsLabelAutoFit = false;
			chartArea1.AxisY2.LabelStyle.Font = new Font("Microsoft Sans Serif", 8.1f * Global.dpiRatio);
			chartArea1.AxisY2.TitleFont = new Font("Microsoft Sans Serif", 8.1f * Global.dpiRatio);
			chartArea1.BackColor = Color.FromArgb(50, 50, 50);
			chartArea1.Name = "ChartArea1";
			this.chart1.ChartAreas.Add(chartArea1);
			legend1.Enabled = false;
			legend1.Name = "Legend1";
			this.chart1.Legends.Add(legend1);
			this.chart1.Location = new Point(444, 81);
			this.chart1.Name = "chart1";
			this.chart1.Palette = ChartColorPalette.None;
			series1.ChartArea = "ChartArea1";
			series1.ChartType = SeriesChartType.StackedColumn;
			series1.LabelForeColor = Color.White;
			series1.Legend = "Legend1";
			series1.Name = "Series1";
			series2.ChartArea = "ChartArea1";
			series2.ChartType = SeriesChartType.StackedColumn;
			series2.Legend = "Legend1";
			series2.Name = "Series2";
			series3.ChartArea = "ChartArea1";
			series3.ChartType = SeriesChartType.StackedColumn;
			series3.Legend = "Legend1";
			series3.Name = "Series3";
			this.chart1.Series.Add(series1);
			this.chart1.Series.Add(series2);
			this.chart1.Series.Add(series3);
			this.chart1.Size = new Size(834, 175);
			this.chart1.TabIndex = 13;
			this.chart1.Text = "chart1";
			// 
			// HomeControl
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackgroundImage = Properties.Resources.mainMenu;
			this.Controls.Add(this.label8);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.flavorThreeBtn);
			this.Controls.Add(this.flavorTwoBtn);
			this.Controls.Add(this.flavorOneBtn);
			this.Controls.Add(this.currentPuffsTxt);
			this.Controls.Add(this.totalPuffsTxt);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.resetFlavorBtn);
			this.Controls.Add(this.resetPuffBtn);
			this.Controls.Add(this.byEnergyBtn);
			this.Controls.Add(this.byTimeBtn);
			this.Controls.Add(this.byPuffsBtn);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.dataImportBtn);
			this.Controls.Add(this.configurationBtn);
			this.Controls.Add(this.modeSettingsBtn);
			this.Controls.Add(this.vaporingRecordBtn);
			this.Controls.Add(this.chart1);
			this.DoubleBuffered = true;
			this.Margin = new Padding(0);
			this.Name = "HomeControl";
			this.Size = new Size(1280, 577);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
        }
    }
}
