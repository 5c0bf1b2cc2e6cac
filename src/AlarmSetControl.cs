/*
 * Shows the device's alert temperature, temperature unit and current temperature from
 * Global.sysData, and writes a changed alert and unit back. updateWin reloads every field, and the
 * unit, from the device data. The unit button only converts the typed alert and flips the local
 * unit. Modify copies the system block, puts the alert and unit into it and sends it, then reloads
 * the page on success.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalvoRix.Properties;

namespace CalvoRix
{
    /// <summary>
    /// The temperature indication: the alert temperature in the unit the device uses (byte 122,
    /// 0 Celsius, 1 Fahrenheit) and the current temperature with its alarm bar.
    /// </summary>
    public class AlarmSetControl : CustUserControl
    {
        /// <summary>
        /// The unit the page is showing: 0 for °C, anything else for °F. It can differ from the
        /// device's unit until Modify is pressed, and updateWin resets it.
        /// </summary>
        private byte unit;
        private TextBox alertTxt;
        private Label alertUnitTxt;
        private Label tempTxt;
        private PictureBox alarmPic;
        private CustomButton unitBtn;
        private CustomButton modifyBtn;

        public AlarmSetControl()
        {
            InitializeComponent();
            modifyBtn.MouseDown += modifyBtn_MouseDown;
            modifyBtn.MouseUp += modifyBtn_MouseUP;
        }

        private static string unitText(byte unit)
        {
            return unit != 0 ? "\u00B0F" : "\u00B0C";
        }

        public override void updateWin()
        {
            bool valid = Global.sysData.valid;
            unit = Global.sysData.tempType;
            alertTxt.Text = valid ? Global.sysData.alertTemperature.ToString() : "";
            alertUnitTxt.Text = unitBtn.Text = valid ? unitText(unit) : "";
            tempTxt.Text = valid ? Global.sysData.temperature + " " + unitText(unit) : "";
            alarmPic.Visible = valid;
            if (valid)
            {
                // Six bars: the current temperature as a share of the alert temperature, all six
                // at or above the alert (or with no alert set).
                int alert = Global.sysData.alertTemperature;
                // Integer division picks the image: alert 40 and temperature 20 give 20 * 5 / 40 =
                // 2, so alarmBar2. A temperature of 50 gives 6, which is capped at 5.
                int bar = alert > 0 ? Math.Min(5, Global.sysData.temperature * 5 / alert) : 5;
                alarmPic.Image = (Image)Resources.ResourceManager.GetObject("alarmBar" + bar);
            }
        }

        private void unitBtn_Click(object sender, EventArgs e)
        {
            // Only the shown unit flips here; nothing reaches the device until Modify.
            unit = (byte)(unit != 0 ? 0 : 1);
            // The alert temperature is kept in the unit that is written with it.
            int alert;
            if (int.TryParse(alertTxt.Text, out alert))
                alertTxt.Text = (unit != 0 ? (int)Math.Round(alert * 9 / 5.0 + 32) : (int)Math.Round((alert - 32) * 5 / 9.0)).ToString();
            alertUnitTxt.Text = unitBtn.Text = unitText(unit);
        }

        private void modifyBtn_MouseDown(object sender, EventArgs e)
        {
            modifyBtn.BackgroundImage = Resources.modifyBtnPressed;
            modifyBtn.Refresh();
        }

        private void modifyBtn_MouseUP(object sender, EventArgs e)
        {
            modifyBtn.BackgroundImage = Resources.modifyBtn;
            // Nothing is written when the device check returns nonzero.
            if (Global.scsi.CheckDevice(false) == 0)
            {
                byte[] data = new byte[SystemData.SYSDATA_SIZE];
                Array.Copy(Global.sysData.data, data, SystemData.SYSDATA_SIZE);
                // An alert that is not a number from 0 to 255 keeps the byte the device sent.
                byte alert;
                if (byte.TryParse(alertTxt.Text, out alert))
                    data[116] = alert;
                data[122] = unit;
                if (Global.sysData.setSysTemData(data, true))
                    updateWin();
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ModeControl.addLabel(this, "Temperature Indication", 362, 32).Font = new Font("Arial", Global.dpiRatio * 12.75f, FontStyle.Bold);
            ModeControl.addLabel(this, "Alert Temperature", 362, 100);
            alertTxt = ModeControl.addTextBox(this, 600, 97);
            alertUnitTxt = ModeControl.addLabel(this, "", 710, 100);
            ModeControl.addLabel(this, "Unit", 362, 160);
            unitBtn = ModeControl.addButton(this, Resources.roundBtn, 600, 155, unitBtn_Click);
            ModeControl.addLabel(this, "Current Temperature", 362, 220);
            tempTxt = ModeControl.addLabel(this, "", 600, 220);
            alarmPic = new PictureBox();
            alarmPic.Location = new Point(600, 260);
            alarmPic.Size = new Size(300, 40);
            alarmPic.SizeMode = PictureBoxSizeMode.StretchImage;
            Controls.Add(alarmPic);
            modifyBtn = ModeControl.addButton(this, Resources.modifyBtn, 1176, 517, null);
            modifyBtn.Text = "Modify";
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(50, 50, 50);
            DoubleBuffered = true;
            Name = "AlarmSetControl";
            Size = new Size(1280, 577);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
