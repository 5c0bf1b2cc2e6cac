/*
 * Edits the password settings in Global.sysData through four digit boxes and a lock toggle.
 * updateWin splits the stored password into the digits array and copies the lock flag. The arrow
 * and toggle buttons change only those fields. Releasing Modify combines them into the system
 * block and writes it with Global.sysData.setSysTemData, and until then a later updateWin drops
 * the edits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalvoRix.Properties;

namespace CalvoRix
{
    /// <summary>
    /// Password on/off (byte 34) and the four-digit password (bytes 32-33, big-endian), set digit
    /// by digit with the up and down arrows.
    /// </summary>
    public class PasswordControl : CustUserControl
    {
        private bool passwordOn;
        /// <summary>
        /// One decimal digit per box, most significant first, each kept within 0..9.
        /// </summary>
        private int[] digits = new int[4];
        private CustomButton passwordBtn;
        private CustomButton[] upBtn = new CustomButton[4];
        private CustomButton[] downBtn = new CustomButton[4];
        private Label[] digitTxt = new Label[4];
        private CustomButton modifyBtn;

        public PasswordControl()
        {
            InitializeComponent();
            modifyBtn.MouseDown += modifyBtn_MouseDown;
            modifyBtn.MouseUp += modifyBtn_MouseUP;
        }

        public override void updateWin()
        {
            passwordOn = Global.sysData.passwordOn;
            // Each digit is taken on its own, so a stored value above 9999 shows its last four
            // digits.
            for (int i = 0, scale = 1000; i < 4; i++, scale /= 10)
                digits[i] = Global.sysData.password / scale % 10;
            // Example: a stored 42 gives 42/1000%10=0 and 42/100%10=0, then 4 and 2, shown as 0 0
            // 4 2.
            showDigits();
        }

        private void showDigits()
        {
            bool valid = Global.sysData.valid;
            // When the data is invalid the digits are blanked and the off image shown, but the
            // fields keep their values.
            passwordBtn.BackgroundImage = valid && passwordOn ? Resources.passwordOnBtn : Resources.passwordOffBtn;
            passwordBtn.Text = valid ? Resources.ResourceManager.GetString(passwordOn ? "msg_on" : "msg_off") : "";
            for (int i = 0; i < 4; i++)
                digitTxt[i].Text = valid ? digits[i].ToString() : "";
        }

        private void passwordBtn_Click(object sender, EventArgs e)
        {
            passwordOn = !passwordOn;
            showDigits();
        }

        private void arrowBtn_MouseDown(object sender, MouseEventArgs e)
        {
            CustomButton btn = (CustomButton)sender;
            // The up buttons are looked up first; any other sender is taken as a down arrow.
            btn.BackgroundImage = Array.IndexOf(upBtn, btn) >= 0 ? Resources.passwordUpArrowOn : Resources.passwordDownArrowOn;
            btn.Refresh();
        }

        /// <summary>
        /// A digit wraps round, 9 up to 0 and 0 down to 9, so the password stays within 0000..9999.
        /// </summary>
        private void arrowBtn_MouseUP(object sender, MouseEventArgs e)
        {
            CustomButton btn = (CustomButton)sender;
            int i = Array.IndexOf(upBtn, btn);
            if (i >= 0)
            {
                btn.BackgroundImage = Resources.passwordUpArrowOff;
                digits[i] = (digits[i] + 1) % 10;
            }
            else
            {
                btn.BackgroundImage = Resources.passwordDownArrowOff;
                i = Array.IndexOf(downBtn, btn);
                // Adding 9 rather than subtracting 1 keeps the value non-negative, since in C# the
                // remainder of -1 by 10 is -1.
                digits[i] = (digits[i] + 9) % 10;
            }
            showDigits();
        }

        private void modifyBtn_MouseDown(object sender, EventArgs e)
        {
            modifyBtn.BackgroundImage = Resources.modifyBtnPressed;
            modifyBtn.Refresh();
        }

        private void modifyBtn_MouseUP(object sender, EventArgs e)
        {
            modifyBtn.BackgroundImage = Resources.modifyBtn;
            if (Global.scsi.CheckDevice(false) == 0)
            {
                byte[] data = new byte[SystemData.SYSDATA_SIZE];
                Array.Copy(Global.sysData.data, data, SystemData.SYSDATA_SIZE);
                // Example: digits 1, 2, 3, 4 give 1234, which is 0x04D2, so byte 32 gets 4 and
                // byte 33 gets 210; the largest value, 9999, fits in the two bytes.
                int password = digits[0] * 1000 + digits[1] * 100 + digits[2] * 10 + digits[3];
                data[32] = (byte)(password >> 8);
                data[33] = (byte)password;
                // The lock flag is written only as 0 or 1.
                data[34] = (byte)(passwordOn ? 1 : 0);
                if (Global.sysData.setSysTemData(data, true))
                    updateWin();
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ModeControl.addLabel(this, "Password", 362, 32).Font = new Font("Arial", Global.dpiRatio * 12.75f, FontStyle.Bold);
            ModeControl.addLabel(this, "Password Lock", 362, 100);
            passwordBtn = ModeControl.addButton(this, Resources.passwordOffBtn, 600, 95, passwordBtn_Click);
            for (int i = 0; i < 4; i++)
            {
                upBtn[i] = ModeControl.addButton(this, Resources.passwordUpArrowOff, 600 + i * 90, 180, null);
                upBtn[i].Size = new Size(60, 30);
                upBtn[i].MouseDown += arrowBtn_MouseDown;
                upBtn[i].MouseUp += arrowBtn_MouseUP;
                digitTxt[i] = ModeControl.addLabel(this, "", 600 + i * 90, 220);
                digitTxt[i].AutoSize = false;
                digitTxt[i].BackgroundImage = Resources.passwordSlot;
                digitTxt[i].BackgroundImageLayout = ImageLayout.Stretch;
                digitTxt[i].Font = new Font("Arial", Global.dpiRatio * 30f, FontStyle.Bold);
                digitTxt[i].Size = new Size(60, 80);
                digitTxt[i].TextAlign = ContentAlignment.MiddleCenter;
                downBtn[i] = ModeControl.addButton(this, Resources.passwordDownArrowOff, 600 + i * 90, 310, null);
                downBtn[i].Size = new Size(60, 30);
                downBtn[i].MouseDown += arrowBtn_MouseDown;
                downBtn[i].MouseUp += arrowBtn_MouseUP;
            }
            modifyBtn = ModeControl.addButton(this, Resources.modifyBtn, 1176, 517, null);
            modifyBtn.Text = "Modify";
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(50, 50, 50);
            DoubleBuffered = true;
            Name = "PasswordControl";
            Size = new Size(1280, 577);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
