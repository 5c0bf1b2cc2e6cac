using System;
using System.Drawing;
using System.Windows.Forms;
using CalvoRix.Properties;

namespace CalvoRix
{
    /// <summary>
    /// Home screen page of the device types other than 3: the home page style (byte 120) as a
    /// choice of buttons. A device of type 3 is handed to ClickHandler, which shows its own page.
    /// </summary>
    public class HomeScrControl : CustUserControl
    {
        public event HomeScrControlClickHandler ClickHandler;
        private Label titleTxt;
        private CustomButton[] styleBtns;
        private CustomButton modifyBtn;
        private byte style = 0xff;

        public HomeScrControl()
        {
            InitializeComponent();
            modifyBtn.MouseDown += new MouseEventHandler(modifyBtn_MouseDown);
            modifyBtn.MouseUp += new MouseEventHandler(modifyBtn_MouseUP);
        }

        /// <summary>
        /// Runs when the page is shown and after each device read. Without valid data no style is
        /// selected.
        /// </summary>
        public override void updateWin()
        {
            if (Global.sysData.valid && Global.sysData.deviceType == 3)
            {
                if (ClickHandler != null)
                    ClickHandler(this);
                return;
            }
            style = Global.sysData.valid ? Global.sysData.homePageStyle : (byte)0xff;
            showStyle();
        }

        /// <summary>
        /// The selected style is orange, the others disabled, as on HomeScr1Control.
        /// </summary>
        private void showStyle()
        {
            for (int i = 0; i < styleBtns.Length; i++)
                HomeScr1Control.setBtn(styleBtns[i], i == style ? 2 : 0);
        }

        private void styleBtn_Click(object sender, EventArgs e)
        {
            style = (byte)Array.IndexOf(styleBtns, sender);
            showStyle();
        }

        private void modifyBtn_MouseDown(object sender, EventArgs e)
        {
            modifyBtn.BackgroundImage = Resources.modifyBtnPressed;
            modifyBtn.Refresh();
        }

        private void modifyBtn_MouseUP(object sender, EventArgs e)
        {
            modifyBtn.BackgroundImage = Resources.modifyBtn;
            if (Global.sysData.valid)
            {
                if (Global.scsi.CheckDevice(false) == 0)
                {
                    byte[] data = new byte[SystemData.SYSDATA_SIZE];
                    Array.Copy(Global.sysData.data, data, SystemData.SYSDATA_SIZE);
                    data[120] = style;
                    if (Global.sysData.setSysTemData(data, true))
                        updateWin();
                }
            }
            else
            {
                Global.ShowMsg(Resources.msg_no_hw);
            }
        }

        private void InitializeComponent()
        {
            titleTxt = new Label();
            modifyBtn = new CustomButton();
            styleBtns = new CustomButton[4];
            SuspendLayout();
            titleTxt.AutoSize = true;
            titleTxt.Font = new Font("Arial", Global.dpiRatio * 12.75f, FontStyle.Bold);
            titleTxt.ForeColor = Color.White;
            titleTxt.Location = new Point(362, 32);
            titleTxt.Name = "titleTxt";
            titleTxt.Text = "Home Screen";
            for (int i = 0; i < styleBtns.Length; i++)
            {
                CustomButton btn = new CustomButton();
                btn.BackgroundImage = Resources.stealthLeftDisableBtn;
                btn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75f);
                btn.ForeColor = Color.FromArgb(150, 150, 150);
                btn.glowWidth = 0f;
                btn.Location = new Point(450 + i * 97, 250);
                btn.Name = "styleBtn" + (i + 1);
                btn.shadowColor = Color.Black;
                btn.Size = new Size(80, 68);
                btn.TabIndex = i;
                btn.Text = "Style " + (i + 1);
                btn.UseVisualStyleBackColor = true;
                btn.Click += new EventHandler(styleBtn_Click);
                styleBtns[i] = btn;
                Controls.Add(btn);
            }
            modifyBtn.BackgroundImage = Resources.modifyBtn;
            modifyBtn.drawShadow = true;
            modifyBtn.FlatAppearance.BorderSize = 0;
            modifyBtn.FlatStyle = FlatStyle.Flat;
            modifyBtn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75f);
            modifyBtn.ForeColor = Color.White;
            modifyBtn.glowWidth = 10f;
            modifyBtn.Location = new Point(1176, 517);
            modifyBtn.Name = "modifyBtn";
            modifyBtn.shadowColor = Color.FromArgb(76, 0, 0, 0);
            modifyBtn.Size = new Size(80, 30);
            modifyBtn.TabIndex = 4;
            modifyBtn.Text = "Modify";
            modifyBtn.UseVisualStyleBackColor = true;
            modifyBtn.xOffset = 2f;
            modifyBtn.yOffset = 2f;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(50, 50, 50);
            Controls.Add(titleTxt);
            Controls.Add(modifyBtn);
            DoubleBuffered = true;
            Name = "HomeScrControl";
            Size = new Size(1280, 577);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
