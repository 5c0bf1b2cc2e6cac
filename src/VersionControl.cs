/*
 * Switches a version screen among three views held in a mode byte: local update, recover and
 * upgrade. Button handlers change the mode and call updateWin. That call restyles the two toggle
 * buttons and shows or hides the device-info, recover and upgrade panels to match. The upgrade
 * button swaps its image on mouse down and mouse up instead of using Click. Clicks raised by the
 * upgrade panel are re-raised through ClickHandler.
 */
namespace CalvoRix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class VersionControl : CustUserControl
    {
        /// <summary>
        /// 0 is local update (the starting view), 1 is recover and 2 is upgrade; each handler calls
        /// updateWin only when the value actually changes.
        /// </summary>
        private byte mode = 0;
        private IContainer components = null;
        
        private CustomButton recoverBtn;
        private CustomButton localUpdateBtn;
        private CustomButton onlineUpdateBtn;
        private CustomButton upgradeBtn;
        private DeviceInfoControl deviceInfoControl1;
        private RecoverControl recoverControl1;
        private UpgradeControl upgradeControl1;

        public event VersionControlClickHandler ClickHandler;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams baseParams = base.CreateParams;
                // With this style Windows paints the control and all its children off screen as
                // one pass, so swapping panels does not flicker.
                baseParams.ExStyle |= 0x2000000; // WS_EX_COMPOSITED
                return baseParams;
            }
        }

        public VersionControl()
        {
            // Handlers are attached after InitializeComponent because the controls are null until
            // it runs.
            this.InitializeComponent();

            this.upgradeBtn.MouseDown += upgradeBtn_MouseDown;
            this.upgradeBtn.MouseUp += upgradeBtn_MouseUP;
            this.upgradeControl1.ClickHandler += this.UpgradeControlClick;
        }

        /// <summary>
        /// Pressed uses white text with a dark shadow and released uses black text with a light
        /// shadow; Refresh repaints at once rather than waiting for the next paint cycle.
        /// </summary>
        private void setLocalUpdateBtn(bool on)
        {
            if (on)
            {
                this.localUpdateBtn.BackgroundImage = global::CalvoRix.Properties.Resources.localUpdateBtnPressed;
                this.localUpdateBtn.ForeColor = Color.White;
                this.localUpdateBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
            }
            else
            {
                this.localUpdateBtn.BackgroundImage = global::CalvoRix.Properties.Resources.localUpdateBtn;
                this.localUpdateBtn.ForeColor = Color.Black;
                this.localUpdateBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
            }
            this.localUpdateBtn.Refresh();
        }

        private void setRecoverBtn(bool on)
        {
            if (on)
            {
                this.recoverBtn.BackgroundImage = global::CalvoRix.Properties.Resources.recoverBtnPressed;
                this.recoverBtn.ForeColor = Color.White;
                this.recoverBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
            }
            else
            {
                this.recoverBtn.BackgroundImage = global::CalvoRix.Properties.Resources.recoverBtn;
                this.recoverBtn.ForeColor = Color.Black;
                this.recoverBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
            }
            this.recoverBtn.Refresh();
        }

        public override void updateWin()
        {
            // Mode 2 also lights the local update button, so only recover ever switches it off.
            this.setLocalUpdateBtn((this.mode == 0) || (this.mode == 2));
            this.setRecoverBtn(this.mode == 1);

            if (this.mode == 2)
            {
                this.upgradeControl1.updateWin();
            }

            this.upgradeControl1.Visible = (this.mode == 2);
            if ((this.mode == 0) || (this.mode == 2))
            {
                this.deviceInfoControl1.updateWin();
                this.deviceInfoControl1.transform(this.mode == 0);
                // 0x106 is 262, the designer position; in mode 2 the panel slides to x 5, left of
                // the upgrade panel placed at x 869.
                this.deviceInfoControl1.Location = new Point((this.mode == 2) ? 5 : 0x106, this.deviceInfoControl1.Location.Y);
                this.deviceInfoControl1.Show();
                this.recoverControl1.Hide();
            }
            if (this.mode == 1)
            {
                this.recoverControl1.updateWin();
                this.recoverControl1.Show();
                this.deviceInfoControl1.Hide();
            }
        }

        private void upgradeBtn_MouseDown(object sender, EventArgs e)
        {
            this.upgradeBtn.BackgroundImage = global::CalvoRix.Properties.Resources.upgradeBtnPressed;
            this.upgradeBtn.Refresh();
        }

        private void upgradeBtn_MouseUP(object sender, EventArgs e)
        {
            this.upgradeBtn.BackgroundImage = global::CalvoRix.Properties.Resources.upgradeBtn;
            // The released image is restored even when the mode is already 2; only a real mode
            // change triggers updateWin.
            if (this.mode != 2)
            {
                this.mode = 2;
                this.updateWin();
            }
        }

        private void recoverBtn_Click(object sender, EventArgs e)
        {
            // While Global.sysData.safeMode is set, the recover button does nothing.
            if (!Global.sysData.safeMode && (this.mode != 1))
            {
                this.mode = 1;
                this.updateWin();
            }
        }

        private void localUpdateBtn_Click(object sender, EventArgs e)
        {
            if (this.mode != 0)
            {
                this.mode = 0;
                this.updateWin();
            }
        }

        /// <summary>
        /// Re-raises with this as sender, so listeners see VersionControl rather than
        /// UpgradeControl.
        /// </summary>
        public void UpgradeControlClick(object sender)
        {
            if (this.ClickHandler != null)
            {
                this.ClickHandler(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fonts are scaled by Global.dpiRatio, but AutoScaleMode is None, so positions and sizes
        /// stay fixed pixels; every panel starts hidden until updateWin runs.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VersionControl));
            this.upgradeBtn = new CustomButton();
            this.onlineUpdateBtn = new CustomButton();
            this.localUpdateBtn = new CustomButton();
            this.recoverBtn = new CustomButton();
            this.upgradeControl1 = new UpgradeControl();
            this.recoverControl1 = new RecoverControl();
            this.deviceInfoControl1 = new DeviceInfoControl();
            this.SuspendLayout();
            // 
            // upgradeBtn
            // 
            this.upgradeBtn.BackgroundImage = global::CalvoRix.Properties.Resources.upgradeBtn;
            this.upgradeBtn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.upgradeBtn.glowWidth = 10f;
            this.upgradeBtn.Location = new Point(1201, 254);
            this.upgradeBtn.Name = "upgradeBtn";
            this.upgradeBtn.shadowColor = Color.FromArgb(128, 255, 255, 255);
            this.upgradeBtn.Size = new Size(62, 62);
            this.upgradeBtn.TabIndex = 3;
            this.upgradeBtn.textXOffset = 0f;
            this.upgradeBtn.textYOffset = 0f;
            this.upgradeBtn.transparentBG = true;
            this.upgradeBtn.UseVisualStyleBackColor = true;
            this.upgradeBtn.xOffset = 2f;
            this.upgradeBtn.yOffset = 2f;
            // 
            // onlineUpdateBtn
            // 
            this.onlineUpdateBtn.BackgroundImage = global::CalvoRix.Properties.Resources.onlineUpdateBtnDisable;
            this.onlineUpdateBtn.drawShadow = true;
            this.onlineUpdateBtn.Enabled = false;
            this.onlineUpdateBtn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.onlineUpdateBtn.glowWidth = 10f;
            this.onlineUpdateBtn.Location = new Point(1149, 21);
            this.onlineUpdateBtn.Name = "onlineUpdateBtn";
            this.onlineUpdateBtn.shadowColor = Color.FromArgb(128, 255, 255, 255);
            this.onlineUpdateBtn.Size = new Size(115, 30);
            this.onlineUpdateBtn.TabIndex = 2;
            this.onlineUpdateBtn.Text = "Online Update";
            this.onlineUpdateBtn.textXOffset = 0f;
            this.onlineUpdateBtn.textYOffset = 0f;
            this.onlineUpdateBtn.UseVisualStyleBackColor = true;
            this.onlineUpdateBtn.xOffset = 2f;
            this.onlineUpdateBtn.yOffset = 2f;
            // 
            // localUpdateBtn
            // 
            this.localUpdateBtn.BackgroundImage = global::CalvoRix.Properties.Resources.localUpdateBtn;
            this.localUpdateBtn.drawShadow = true;
            this.localUpdateBtn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.localUpdateBtn.glowWidth = 10f;
            this.localUpdateBtn.Location = new Point(1031, 20);
            this.localUpdateBtn.Name = "localUpdateBtn";
            this.localUpdateBtn.shadowColor = Color.FromArgb(128, 255, 255, 255);
            this.localUpdateBtn.Size = new Size(117, 32);
            this.localUpdateBtn.TabIndex = 1;
            this.localUpdateBtn.Text = "Local Update";
            this.localUpdateBtn.textXOffset = 0f;
            this.localUpdateBtn.textYOffset = 0f;
            this.localUpdateBtn.UseVisualStyleBackColor = true;
            this.localUpdateBtn.xOffset = 2f;
            this.localUpdateBtn.yOffset = 2f;
            this.localUpdateBtn.Click += new EventHandler(this.localUpdateBtn_Click);
            // 
            // recoverBtn
            // 
            this.recoverBtn.BackgroundImage = global::CalvoRix.Properties.Resources.recoverBtn;
            this.recoverBtn.drawShadow = true;
            this.recoverBtn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.recoverBtn.glowWidth = 10f;
            this.recoverBtn.Location = new Point(876, 21);
            this.recoverBtn.Name = "recoverBtn";
            this.recoverBtn.shadowColor = Color.FromArgb(128, 255, 255, 255);
            this.recoverBtn.Size = new Size(115, 30);
            this.recoverBtn.TabIndex = 0;
            this.recoverBtn.Text = "Recover";
            this.recoverBtn.textXOffset = 0f;
            this.recoverBtn.textYOffset = 0f;
            this.recoverBtn.UseVisualStyleBackColor = true;
            this.recoverBtn.xOffset = 2f;
            this.recoverBtn.yOffset = 2f;
            this.recoverBtn.Click += new EventHandler(this.recoverBtn_Click);
            // 
            // upgradeControl1
            // 
            this.upgradeControl1.BackColor = Color.FromArgb(50, 50, 50);
            this.upgradeControl1.BackgroundImage = ((Image)(resources.GetObject("upgradeControl1.BackgroundImage")));
            this.upgradeControl1.Location = new Point(869, 81);
            this.upgradeControl1.Name = "upgradeControl1";
            this.upgradeControl1.Size = new Size(471, 415);
            this.upgradeControl1.TabIndex = 6;
            this.upgradeControl1.Visible = false;
            // 
            // recoverControl1
            // 
            this.recoverControl1.BackColor = Color.FromArgb(50, 50, 50);
            this.recoverControl1.Location = new Point(262, 139);
            this.recoverControl1.Name = "recoverControl1";
            this.recoverControl1.Size = new Size(920, 299);
            this.recoverControl1.TabIndex = 5;
            this.recoverControl1.Visible = false;
            // 
            // deviceInfoControl1
            // 
            this.deviceInfoControl1.BackgroundImage = ((Image)(resources.GetObject("deviceInfoControl1.BackgroundImage")));
            this.deviceInfoControl1.Location = new Point(262, 139);
            this.deviceInfoControl1.Name = "deviceInfoControl1";
            this.deviceInfoControl1.Size = new Size(920, 299);
            this.deviceInfoControl1.TabIndex = 4;
            this.deviceInfoControl1.Visible = false;
            // 
            // VersionControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.BackgroundImage = global::CalvoRix.Properties.Resources.versionBg;
            this.Controls.Add(this.upgradeControl1);
            this.Controls.Add(this.upgradeBtn);
            this.Controls.Add(this.onlineUpdateBtn);
            this.Controls.Add(this.localUpdateBtn);
            this.Controls.Add(this.recoverBtn);
            this.Controls.Add(this.recoverControl1);
            this.Controls.Add(this.deviceInfoControl1);
            this.DoubleBuffered = true;
            this.Name = "VersionControl";
            this.Size = new Size(1280, 577);
            this.ResumeLayout(false);
        }
    }
}
