/*
 * Edits the device's mode settings held in Global.sysData. updateWin copies stealth mode and smoke
 * style into fields and the numeric values into text boxes, and the two toggle buttons flip only
 * those fields. Nothing reaches the device until the Modify button is released: that patches a
 * copy of the system block at fixed offsets, hands it to Global.sysData.setSysTemData and reloads
 * the page on success. A later updateWin discards any unsent toggles or typed values. The three
 * static builders lay out the controls of this page and of two others.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalvoRix.Properties;

namespace CalvoRix
{
    /// <summary>
    /// Stealth mode, smoke style with its auto-smoke time, and the user-defined puff, day and time
    /// limits; the daily and remaining puff counts are only shown.
    /// </summary>
    public class ModeControl : CustUserControl
    {
        /// <summary>
        /// Pending stealth value, loaded by updateWin, flipped by its button and written to byte
        /// 124 on Modify; any nonzero device value shows as on.
        /// </summary>
        private byte stealth;
        /// <summary>
        /// Pending smoke style, handled like stealth and written to byte 118.
        /// </summary>
        private byte smokeStyle;
        private CustomButton stealthBtn;
        private CustomButton smokeBtn;
        private CustomButton modifyBtn;
        private TextBox autoTimeTxt;
        private TextBox puffsTxt;
        private TextBox daysTxt;
        private TextBox timeTxt;
        private Label dailyTxt;
        private Label remainTxt;

        public ModeControl()
        {
            InitializeComponent();
            // Modify has no click handler; pressing swaps in the pressed image, and releasing
            // restores it and performs the write.
            modifyBtn.MouseDown += modifyBtn_MouseDown;
            modifyBtn.MouseUp += modifyBtn_MouseUP;
        }

        public override void updateWin()
        {
            bool valid = Global.sysData.valid;
            stealth = Global.sysData.stealthMode;
            smokeStyle = Global.sysData.smokeStyle;
            showButtons();
            autoTimeTxt.Text = valid ? Global.sysData.autoSmokeTime.ToString() : "";
            puffsTxt.Text = valid ? Global.sysData.userDefinePuff.ToString() : "";
            daysTxt.Text = valid ? Global.sysData.userDefineDays.ToString() : "";
            timeTxt.Text = valid ? Global.sysData.userDefineTime.ToString() : "";
            dailyTxt.Text = valid ? Global.sysData.dailyPuffs.ToString() : "";
            remainTxt.Text = valid ? Global.sysData.remainPuffs.ToString() : "";
        }

        private void showButtons()
        {
            bool valid = Global.sysData.valid;
            stealthBtn.Text = valid ? Resources.ResourceManager.GetString(stealth != 0 ? "msg_on" : "msg_off") : "";
            // The off image is used whenever the data is invalid, whatever the field holds.
            stealthBtn.BackgroundImage = valid && stealth != 0 ? Resources.stealthToggleBtnOn : Resources.stealthToggleBtnOff;
            // Smoke style 0 is manual; any other value is taken as auto, which the auto-smoke time
            // applies to.
            smokeBtn.Text = valid ? (smokeStyle != 0 ? "Auto" : "Manual") : "";
        }

        private void stealthBtn_Click(object sender, EventArgs e)
        {
            // Toggling normalises to 0 or 1: a device value of 5 becomes 0 on the first click and
            // 1 on the second.
            stealth = (byte)(stealth != 0 ? 0 : 1);
            showButtons();
        }

        private void smokeBtn_Click(object sender, EventArgs e)
        {
            smokeStyle = (byte)(smokeStyle != 0 ? 0 : 1);
            showButtons();
        }

        private void modifyBtn_MouseDown(object sender, EventArgs e)
        {
            modifyBtn.BackgroundImage = Resources.modifyBtnPressed;
            modifyBtn.Refresh();
        }

        private void modifyBtn_MouseUP(object sender, EventArgs e)
        {
            modifyBtn.BackgroundImage = Resources.modifyBtn;
            // The write is only attempted when CheckDevice returns 0; otherwise restoring the
            // image is the only effect of the release.
            if (Global.scsi.CheckDevice(false) == 0)
            {
                byte[] data = new byte[SystemData.SYSDATA_SIZE];
                // Starting from a full copy keeps every byte this page does not edit as the device
                // last reported it.
                Array.Copy(Global.sysData.data, data, SystemData.SYSDATA_SIZE);
                data[124] = stealth;
                data[118] = smokeStyle;
                // A field that is not a number of its size keeps the bytes the device sent.
                byte b;
                ushort u;
                if (byte.TryParse(autoTimeTxt.Text, out b))
                    data[119] = b;
                if (byte.TryParse(daysTxt.Text, out b))
                    data[56] = b;
                // Puffs (6-7) and time (58-59) are big-endian, high byte first.
                if (ushort.TryParse(puffsTxt.Text, out u))
                {
                    // Example: 300 puffs is 0x012C, so byte 6 gets 1 and byte 7 gets 44.
                    data[6] = (byte)(u >> 8);
                    data[7] = (byte)u;
                }
                if (ushort.TryParse(timeTxt.Text, out u))
                {
                    // Example: 1000 is 0x03E8, giving 3 and 232.
                    data[58] = (byte)(u >> 8);
                    data[59] = (byte)u;
                }
                // On success the page is refilled from Global.sysData, so the fields show what was
                // stored rather than what was typed.
                if (Global.sysData.setSysTemData(data, true))
                    updateWin();
            }
        }

        // The three builders below are shared with AlarmSetControl and PasswordControl, whose
        // labels, text boxes and buttons look the same.

        internal static Label addLabel(Control page, string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.BackColor = Color.Transparent;
            // Font sizes scale with Global.dpiRatio, while the locations and sizes given to these
            // builders are unscaled pixels.
            label.Font = new Font("Arial", Global.dpiRatio * 11.25f, FontStyle.Bold);
            label.ForeColor = Color.White;
            label.Location = new Point(x, y);
            label.Text = text;
            page.Controls.Add(label);
            return label;
        }

        internal static TextBox addTextBox(Control page, int x, int y)
        {
            TextBox txt = new TextBox();
            txt.Font = new Font("Arial", Global.dpiRatio * 11.25f);
            txt.Location = new Point(x, y);
            txt.Size = new Size(100, 25);
            page.Controls.Add(txt);
            return txt;
        }

        internal static CustomButton addButton(Control page, Image image, int x, int y, EventHandler click)
        {
            CustomButton btn = new CustomButton();
            btn.BackgroundImage = image;
            btn.drawShadow = true;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatStyle = FlatStyle.Flat;
            btn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75f);
            btn.ForeColor = Color.White;
            btn.shadowColor = Global.BLACK_SHADOW_COLOR;
            btn.Location = new Point(x, y);
            btn.Size = new Size(80, 30);
            btn.UseVisualStyleBackColor = true;
            btn.xOffset = 2f;
            btn.yOffset = 2f;
            // With a null handler the caller wires the button itself, as Modify and the password
            // arrows are through MouseDown and MouseUp.
            if (click != null)
                btn.Click += click;
            page.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// The count labels are created empty, and only updateWin fills them.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            addLabel(this, "Mode", 362, 32).Font = new Font("Arial", Global.dpiRatio * 12.75f, FontStyle.Bold);
            addLabel(this, "Stealth Mode", 362, 100);
            stealthBtn = addButton(this, Resources.stealthToggleBtnOff, 600, 95, stealthBtn_Click);
            addLabel(this, "Smoke Style", 362, 160);
            smokeBtn = addButton(this, Resources.roundBtn, 600, 155, smokeBtn_Click);
            addLabel(this, "Auto Smoke Time (s)", 362, 220);
            autoTimeTxt = addTextBox(this, 600, 217);
            addLabel(this, "User Defined Puffs", 362, 280);
            puffsTxt = addTextBox(this, 600, 277);
            addLabel(this, "User Defined Days", 362, 340);
            daysTxt = addTextBox(this, 600, 337);
            addLabel(this, "User Defined Time", 362, 400);
            timeTxt = addTextBox(this, 600, 397);
            addLabel(this, "Daily Puffs", 780, 280);
            dailyTxt = addLabel(this, "", 960, 280);
            addLabel(this, "Remaining Puffs", 780, 340);
            remainTxt = addLabel(this, "", 960, 340);
            modifyBtn = addButton(this, Resources.modifyBtn, 1176, 517, null);
            modifyBtn.Text = "Modify";
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(50, 50, 50);
            DoubleBuffered = true;
            Name = "ModeControl";
            Size = new Size(1280, 577);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
