/*
 * Shows and edits the device settings held in Global.sysData, one section panel at a time, chosen
 * by the four buttons on the left. updateWin marks the pressed section button, shows its panel and
 * loads the working copies (the numeric boxes, sel and clock) from the device data. The pair
 * buttons, the date picker and the computer-time button change only those copies. Modify copies
 * the whole system block, overwrites only the shown section's bytes from the copies and sends it.
 * It reloads the page when the write succeeds, which also drops any unsent edits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalvoRix.Properties;

namespace CalvoRix
{
    /// <summary>
    /// The configuration page: four sections (battery, screen, shutdown, temperature and time)
    /// show their bytes of the system block; Modify writes only the shown section's bytes.
    /// </summary>
    public class ConfigurationControl : CustUserControl
    {
        /// <summary>
        /// Index into sectionBtns and panels of the section shown, from 0 for battery to 3 for
        /// temperature and time.
        /// </summary>
        private byte section = 0;
        // Inverse display (109), temperature unit (122) and clock (121): 0 selects the left button
        // of each pair in pairBtns (Off, °C, 12 h), 1 the right one (On, °F, 24 h).
        private byte[] sel = new byte[3];
        // The device clock as bytes 26-31 hold it: year since 2000, month, day, hour, minute,
        // second. It is written only once set here; the zeros data keeps there leave it alone.
        private byte[] clock = new byte[6];
        /// <summary>
        /// Set by the date picker or the computer-time button and cleared by every updateWin, so a
        /// clock edit is sent only if Modify follows before the page reloads.
        /// </summary>
        private bool clockSet = false;

        private CustomButton[] sectionBtns;
        private CustomButton[] pairBtns;
        private Panel[] panels;
        private CustomButton batteryBtn;
        private CustomButton screenBtn;
        private CustomButton shutdownBtn;
        private CustomButton temperatureBtn;
        private CustomButton modifyBtn;
        private CustomButton dateBtn;
        private CustomButton pcTimeBtn;
        private Label voltageTxt;
        private Label powerTxt;
        private Label timeTxt;
        private NumericUpDown screenOffNum;
        private NumericUpDown shutdownNum;
        private DatePickerControl datePickerControl1;

        public ConfigurationControl()
        {
            InitializeComponent();
            datePickerControl1.ClickHandeler += DatePickerControlClick;
        }

        public override void updateWin()
        {
            batteryBtn.BackgroundImage = section == 0 ? Resources.batteryConfigPressed : Resources.batteryConfig;
            screenBtn.BackgroundImage = section == 1 ? Resources.screenConfigPressed : Resources.screenConfig;
            shutdownBtn.BackgroundImage = section == 2 ? Resources.shutdownConfigPressed : Resources.shutdownConfig;
            temperatureBtn.BackgroundImage = section == 3 ? Resources.temperatureConfigPressed : Resources.temperatureConfig;
            for (int i = 0; i < panels.Length; i++)
                panels[i].Visible = i == section;
            // The battery values are shown only.
            modifyBtn.Visible = section > 0;

            bool valid = Global.sysData.valid;
            voltageTxt.Text = valid ? Global.sysData.batteryVoltage.ToString() : "";
            powerTxt.Text = valid ? Global.sysData.batteryPower.ToString() : "";
            screenOffNum.Visible = shutdownNum.Visible = valid;
            foreach (CustomButton btn in pairBtns)
                btn.Visible = valid;
            clockSet = false;
            if (valid)
            {
                screenOffNum.Value = Global.sysData.screenDuration;
                shutdownNum.Value = Global.sysData.systemDuration;
                sel[0] = Global.sysData.inverse;
                sel[1] = Global.sysData.tempType;
                sel[2] = Global.sysData.timeType;
                showPairs();
                Array.Copy(Global.sysData.date, clock, 6);
                showClock();
            }
            else
            {
                dateBtn.Text = timeTxt.Text = "";
            }
        }

        private void showPairs()
        {
            for (int i = 0; i < pairBtns.Length; i++)
            {
                // Button i belongs to pair i / 2 and stands for value i % 2. With sel[1] = 1,
                // button 3 (°F) is on and button 2 (°C) is off.
                bool on = sel[i / 2] == i % 2;
                if (i % 2 == 0)
                    pairBtns[i].BackgroundImage = on ? Resources.inverseOnLeft : Resources.inverseOffLeft;
                else
                    pairBtns[i].BackgroundImage = on ? Resources.inverseOnRight : Resources.inverseOffRight;
                pairBtns[i].ForeColor = on ? Color.White : Color.Black;
            }
        }

        private void showClock()
        {
            // Shown as dd-MM-yy from clock's day, month and two-digit year, the same order in
            // which DatePickerControlClick splits it back apart.
            dateBtn.Text = clock[2].ToString("00") + "-" + clock[1].ToString("00") + "-" + clock[0].ToString("00");
            timeTxt.Text = clock[3].ToString("00") + ":" + clock[4].ToString("00") + ":" + clock[5].ToString("00");
        }

        public void CloseDialog(object sender)
        {
            // A click outside the open date picker closes it.
            if (datePickerControl1.Visible && sender != datePickerControl1 && !Global.checkControl(datePickerControl1, sender))
                datePickerControl1.Visible = false;
        }

        private void sectionBtn_Click(object sender, EventArgs e)
        {
            // The sender's position in sectionBtns is the section number, the same index updateWin
            // uses for panels.
            section = (byte)Array.IndexOf(sectionBtns, sender);
            updateWin();
        }

        private void pairBtn_Click(object sender, EventArgs e)
        {
            int i = Array.IndexOf(pairBtns, sender);
            // Clicking either button of a pair stores its side; for example, button 4 (12 h) sets
            // sel[2] = 0.
            sel[i / 2] = (byte)(i % 2);
            showPairs();
        }

        private void dateBtn_MouseDown(object sender, EventArgs e)
        {
            dateBtn.BackgroundImage = Resources.calenderBtnPressed;
            dateBtn.Refresh();
        }

        private void dateBtn_MouseUP(object sender, EventArgs e)
        {
            dateBtn.BackgroundImage = Resources.calenderBtn;
            dateBtn.Refresh();
            if (Global.sysData.valid && !datePickerControl1.Visible)
            {
                // The picker opens on the clock's date, with the year rebuilt from its stored
                // offset from 2000.
                datePickerControl1.setDate((ushort)(2000 + clock[0]), clock[1], clock[2]);
                datePickerControl1.Show();
            }
        }

        /// <summary>
        /// The picked date ("dd-MM-yy", years from 2000) replaces the clock's date; its time of day
        /// stays.
        /// </summary>
        public void DatePickerControlClick(object sender, string txt)
        {
            string[] parts = txt.Split('-');
            // The parts arrive as day, month, year, so they are stored in reverse to match clock's
            // year-first order. A part that is not a number from 0 to 255 makes byte.Parse throw.
            clock[0] = byte.Parse(parts[2]);
            clock[1] = byte.Parse(parts[1]);
            clock[2] = byte.Parse(parts[0]);
            clockSet = true;
            showClock();
        }

        private void pcTimeBtn_MouseDown(object sender, EventArgs e)
        {
            pcTimeBtn.BackgroundImage = Resources.ImportBtnPressed;
            pcTimeBtn.Refresh();
        }

        private void pcTimeBtn_MouseUP(object sender, EventArgs e)
        {
            pcTimeBtn.BackgroundImage = Resources.ImportBtn;
            if (Global.sysData.valid)
            {
                DateTime now = DateTime.Now;
                // A new array replaces clock. The hour, minute and second also come from the
                // computer, and the year is stored as its offset from 2000.
                clock = new byte[] { (byte)(now.Year - 2000), (byte)now.Month, (byte)now.Day, (byte)now.Hour, (byte)now.Minute, (byte)now.Second };
                clockSet = true;
                showClock();
            }
        }

        private void modifyBtn_MouseDown(object sender, EventArgs e)
        {
            modifyBtn.BackgroundImage = Resources.modifyBtnPressed;
            modifyBtn.Refresh();
        }

        private void modifyBtn_MouseUP(object sender, EventArgs e)
        {
            modifyBtn.BackgroundImage = Resources.modifyBtn;
            // Without valid device data there is no block to copy, so the user is told and nothing
            // is sent.
            if (!Global.sysData.valid)
            {
                Global.ShowMsg(Resources.msg_no_hw);
                return;
            }
            byte[] data = new byte[SystemData.SYSDATA_SIZE];
            // Starting from the device's own bytes means every byte outside the shown section is
            // sent back unchanged.
            Array.Copy(Global.sysData.data, data, SystemData.SYSDATA_SIZE);
            if (section == 1)
            {
                // The seconds go big-endian into bytes 111 and 112: 300 gives 300 >> 8 = 1 and
                // (byte)300 = 44. The cast cannot overflow because newNumber caps the box at
                // 65535.
                ushort seconds = (ushort)screenOffNum.Value;
                data[109] = sel[0];
                data[111] = (byte)(seconds >> 8);
                data[112] = (byte)seconds;
            }
            else if (section == 2)
            {
                // The same big-endian split, into bytes 113 and 114.
                ushort time = (ushort)shutdownNum.Value;
                data[113] = (byte)(time >> 8);
                data[114] = (byte)time;
            }
            else if (section == 3)
            {
                data[122] = sel[1];
                data[121] = sel[2];
                // Without a clock edit, bytes 26-31 keep the device's values.
                if (clockSet)
                    Array.Copy(clock, 0, data, 26, 6);
            }
            // A successful write reloads the page from the updated device data and clears
            // clockSet.
            if (Global.sysData.setSysTemData(data, true))
                updateWin();
        }

        private static CustomButton newButton(Image image, string text, int x, int y, int width, int height)
        {
            CustomButton btn = new CustomButton();
            btn.BackgroundImage = image;
            btn.drawShadow = true;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatStyle = FlatStyle.Flat;
            btn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btn.ForeColor = Color.Black;
            btn.glowWidth = 10f;
            btn.Location = new Point(x, y);
            btn.shadowColor = Global.WHITE_SHADOW_COLOR;
            btn.Size = new Size(width, height);
            btn.Text = text;
            btn.UseVisualStyleBackColor = true;
            btn.xOffset = 2f;
            btn.yOffset = 2f;
            return btn;
        }

        private static Label newLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label.ForeColor = Color.White;
            label.Location = new Point(x, y);
            label.Text = text;
            return label;
        }

        private static NumericUpDown newNumber(int x, int y)
        {
            NumericUpDown num = new NumericUpDown();
            num.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            num.Location = new Point(x, y);
            // 65535 is the largest value the ushort casts in modifyBtn_MouseUP can hold in two
            // bytes.
            num.Maximum = 65535;
            num.Size = new Size(100, 26);
            return num;
        }

        private static Panel newPanel(params Control[] controls)
        {
            Panel panel = new Panel();
            // Every panel gets the same place and size; updateWin keeps only the current section's
            // panel visible.
            panel.Location = new Point(320, 60);
            panel.Size = new Size(900, 420);
            panel.Controls.AddRange(controls);
            return panel;
        }

        /// <summary>
        /// The controls are built first and then placed in the panels. The pair buttons are shared
        /// between pairBtns and the panels, so the order of pairBtns fixes which sel entry and
        /// value each button sets.
        /// </summary>
        private void InitializeComponent()
        {
            datePickerControl1 = new DatePickerControl();
            batteryBtn = newButton(Resources.batteryConfig, "Battery", 60, 60, 200, 80);
            screenBtn = newButton(Resources.screenConfig, "Screen", 60, 160, 200, 80);
            shutdownBtn = newButton(Resources.shutdownConfig, "Shutdown", 60, 260, 200, 80);
            temperatureBtn = newButton(Resources.temperatureConfig, "Temperature and time", 60, 360, 200, 80);
            modifyBtn = newButton(Resources.modifyBtn, "Modify", 1176, 517, 80, 30);
            voltageTxt = newLabel("", 300, 0);
            powerTxt = newLabel("", 300, 50);
            screenOffNum = newNumber(300, 0);
            shutdownNum = newNumber(300, 0);
            pairBtns = new CustomButton[] {
                newButton(Resources.inverseOffLeft, Resources.msg_off, 300, 50, 60, 30),
                newButton(Resources.inverseOffRight, Resources.msg_on, 360, 50, 60, 30),
                newButton(Resources.inverseOffLeft, "°C", 300, 0, 60, 30),
                newButton(Resources.inverseOffRight, "°F", 360, 0, 60, 30),
                newButton(Resources.inverseOffLeft, "12 h", 300, 50, 60, 30),
                newButton(Resources.inverseOffRight, "24 h", 360, 50, 60, 30) };
            dateBtn = newButton(Resources.calenderBtn, "", 300, 100, 98, 26);
            timeTxt = newLabel("", 410, 103);
            pcTimeBtn = newButton(Resources.ImportBtn, "This computer's time", 300, 150, 200, 30);
            sectionBtns = new CustomButton[] { batteryBtn, screenBtn, shutdownBtn, temperatureBtn };
            SuspendLayout();
            panels = new Panel[] {
                newPanel(newLabel("Battery voltage", 0, 0), voltageTxt, newLabel("Battery power", 0, 50), powerTxt),
                newPanel(newLabel("Screen-off time (seconds)", 0, 0), screenOffNum, newLabel("Inverse display", 0, 50), pairBtns[0], pairBtns[1]),
                newPanel(newLabel("Automatic power-off time", 0, 0), shutdownNum),
                newPanel(newLabel("Temperature unit", 0, 0), pairBtns[2], pairBtns[3], newLabel("Clock", 0, 50), pairBtns[4], pairBtns[5],
                    newLabel("Date and time", 0, 100), dateBtn, timeTxt, pcTimeBtn) };
            foreach (CustomButton btn in sectionBtns)
                btn.Click += sectionBtn_Click;
            foreach (CustomButton btn in pairBtns)
                btn.Click += pairBtn_Click;
            dateBtn.MouseDown += dateBtn_MouseDown;
            dateBtn.MouseUp += dateBtn_MouseUP;
            pcTimeBtn.MouseDown += pcTimeBtn_MouseDown;
            pcTimeBtn.MouseUp += pcTimeBtn_MouseUP;
            modifyBtn.MouseDown += modifyBtn_MouseDown;
            modifyBtn.MouseUp += modifyBtn_MouseUP;
            // The date picker pops up under the date button, above the section panel.
            datePickerControl1.Location = new Point(620, 186);
            datePickerControl1.Margin = new Padding(0);
            datePickerControl1.Size = new Size(270, 193);
            datePickerControl1.Visible = false;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(50, 50, 50);
            Controls.Add(datePickerControl1);
            Controls.AddRange(sectionBtns);
            Controls.Add(modifyBtn);
            Controls.AddRange(panels);
            DoubleBuffered = true;
            Name = "ConfigurationControl";
            Size = new Size(1280, 577);
            ResumeLayout(false);
        }
    }
}
