/*
 * Shows and restores a copy of the system block stored in a per-serial file on this computer.
 * readSaved locates the file from the serial number in Global.sysData and reads it. updateWin
 * reports one of three states: no valid device, nothing saved, or the saved date with a summary.
 * Releasing Recover re-reads the file and writes it to the device through
 * Global.sysData.setSysTemData.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CalvoRix.Properties;

namespace CalvoRix
{
    /// <summary>
    /// The settings saved on this computer at the device's last connection (DAT\&lt;serial&gt;.st)
    /// with their date; Recover writes that system block back to the device.
    /// </summary>
    public class RecoverControl : CustUserControl
    {
        private const string NOTHING_SAVED = "No settings of this device are saved on this computer.";

        private System.ComponentModel.IContainer components = null;
        private Label titleTxt;
        private Label dateTxt;
        private Label settingsTxt;
        private CustomButton recoverBtn;

        public RecoverControl()
        {
            InitializeComponent();
            this.recoverBtn.MouseDown += recoverBtn_MouseDown;
            this.recoverBtn.MouseUp += recoverBtn_MouseUP;
        }

        private string fileName()
        {
            // The serial is zero-padded to ten digits, so serial 12345 maps to DAT\0000012345.st
            // under the root path.
            return Global.getRootPath() + "DAT\\" + Global.sysData.serialNum.ToString("0000000000") + ".st";
        }

        /// <summary>
        /// The saved block's first 256 bytes, or null when nothing is saved for the device.
        /// </summary>
        private byte[] readSaved()
        {
            // Without valid device data the serial cannot name a file, so this returns null as if
            // nothing were saved.
            if (!Global.sysData.valid || !File.Exists(fileName()))
                return null;
            byte[] saved = new byte[SystemData.SYSDATA_SIZE];
            using (FileStream fs = File.Open(fileName(), FileMode.Open, FileAccess.Read))
            {
                // A file shorter than the block leaves the remaining bytes zero, since only what
                // Read returns is filled.
                fs.Read(saved, 0, SystemData.SYSDATA_SIZE);
            }
            return saved;
        }

        public override void updateWin()
        {
            byte[] saved = readSaved();
            if (!Global.sysData.valid)
            {
                this.dateTxt.Text = Resources.ResourceManager.GetString("msg_no_hw");
                this.settingsTxt.Text = "";
            }
            else if (saved == null)
            {
                this.dateTxt.Text = NOTHING_SAVED;
                this.settingsTxt.Text = "";
            }
            else
            {
                // The date is the file's last write time. In the summary, a byte 0 of 37 shows
                // 3.7V; a type-3 block with bytes 40-41 of 0x01 0x2C shows 30.0W, and another type
                // with byte 115 of 75 shows 7.5W.
                this.dateTxt.Text = "Saved on " + File.GetLastWriteTime(fileName()).ToString("yyyy/MM/dd HH:mm");
                // Values in tenths; device type 3 keeps its 16-bit power at 40, the others at 115.
                this.settingsTxt.Text = "Name: " + Encoding.UTF8.GetString(saved, 87, Global.getStringArrayLen(saved, 87, 20))
                    + " " + Encoding.UTF8.GetString(saved, 71, Global.getStringArrayLen(saved, 71, 16))
                    + "\nVoltage: " + (saved[0] / 10f).ToString("0.0") + "V"
                    + "\nPower: " + (((saved[21] == 3) ? (saved[40] << 8 | saved[41]) : saved[115]) / 10f).ToString("0.0") + "W";
            }
        }

        private void recoverBtn_MouseDown(object sender, EventArgs e)
        {
            this.recoverBtn.BackgroundImage = Resources.recoverGeneralBtnPressed;
            this.recoverBtn.Refresh();
        }

        private void recoverBtn_MouseUP(object sender, EventArgs e)
        {
            this.recoverBtn.BackgroundImage = Resources.recoverGeneralBtn;
            if (Global.scsi.CheckDevice(false) != 0)
                return;
            // The file is read again here rather than taken from updateWin, so its current
            // contents are what gets written.
            byte[] saved = readSaved();
            if (saved == null)
            {
                // This message also covers a device whose data is not valid, since readSaved
                // returns null then.
                Global.ShowMsg(NOTHING_SAVED);
                return;
            }
            // setSysTemData redoes the checksum and re-reads the device.
            if (Global.sysData.setSysTemData(saved, false))
            {
                Global.ShowMsg(Resources.ResourceManager.GetString("msg_reset_ok"));
                updateWin();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.titleTxt = new Label();
            this.dateTxt = new Label();
            this.settingsTxt = new Label();
            this.recoverBtn = new CustomButton();
            this.SuspendLayout();
            // 
            // titleTxt
            // 
            this.titleTxt.BackColor = Color.FromArgb(0, 0, 0, 0);
            this.titleTxt.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.titleTxt.ForeColor = Color.White;
            this.titleTxt.Location = new Point(40, 30);
            this.titleTxt.Name = "titleTxt";
            this.titleTxt.Size = new Size(840, 30);
            this.titleTxt.TabIndex = 0;
            this.titleTxt.Text = "Settings saved on this computer at the last connection";
            // 
            // dateTxt
            // 
            this.dateTxt.BackColor = Color.FromArgb(0, 0, 0, 0);
            this.dateTxt.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTxt.ForeColor = Color.FromArgb(141, 141, 141);
            this.dateTxt.Location = new Point(40, 75);
            this.dateTxt.Name = "dateTxt";
            this.dateTxt.Size = new Size(840, 23);
            this.dateTxt.TabIndex = 1;
            // 
            // settingsTxt
            // 
            this.settingsTxt.BackColor = Color.FromArgb(0, 0, 0, 0);
            this.settingsTxt.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.settingsTxt.ForeColor = Color.White;
            this.settingsTxt.Location = new Point(40, 115);
            this.settingsTxt.Name = "settingsTxt";
            this.settingsTxt.Size = new Size(600, 90);
            this.settingsTxt.TabIndex = 2;
            // 
            // recoverBtn
            // 
            this.recoverBtn.BackgroundImage = Resources.recoverGeneralBtn;
            this.recoverBtn.drawShadow = true;
            this.recoverBtn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.recoverBtn.glowWidth = 10F;
            this.recoverBtn.Location = new Point(40, 235);
            this.recoverBtn.Name = "recoverBtn";
            this.recoverBtn.shadowColor = Color.FromArgb(128, 255, 255, 255);
            this.recoverBtn.Size = new Size(115, 30);
            this.recoverBtn.TabIndex = 3;
            this.recoverBtn.Text = "Recover";
            this.recoverBtn.textXOffset = 0F;
            this.recoverBtn.textYOffset = 0F;
            this.recoverBtn.UseVisualStyleBackColor = true;
            this.recoverBtn.xOffset = 2F;
            this.recoverBtn.yOffset = 2F;
            // 
            // RecoverControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(50, 50, 50);
            this.Controls.Add(this.recoverBtn);
            this.Controls.Add(this.settingsTxt);
            this.Controls.Add(this.dateTxt);
            this.Controls.Add(this.titleTxt);
            this.DoubleBuffered = true;
            this.Name = "RecoverControl";
            this.Size = new Size(920, 299);
            this.ResumeLayout(false);
        }
    }
}
