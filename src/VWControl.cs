using System;
using System.Drawing;
using System.Windows.Forms;
using CalvoRix.Properties;

namespace CalvoRix
{
    /// <summary>
    /// The VV/VW page: output voltage (Global.switchSelected 0) or output power (1), set with the
    /// dial and written with Modify. RVV and RVW are reported to the owner, which shows RVWControl.
    /// </summary>
    public class VWControl : CustUserControl
    {
        public event VWControlClickHandler ClickHandler;
        private System.ComponentModel.IContainer components = null;
        private CustomButton vvBtn;
        private CustomButton vwBtn;
        private CustomButton rvvBtn;
        private CustomButton rvwBtn;
        private CustomButton modifyBtn;
        private CustomButton minusBtn;
        private CustomButton addBtn;
        private Label titleLbl;
        private Label valueLbl;
        private CircularSliderControl circularSliderControl1;

        /// <summary>
        /// The shown value and its range, in tenths of a volt or a watt.
        /// </summary>
        private int value;
        private int min;
        private int max;

        public VWControl()
        {
            InitializeComponent();
            // The dial shows 0.5..9.9 s of its own; the value label covers that text.
            circularSliderControl1.Controls.Add(valueLbl);
            valueLbl.BringToFront();
            circularSliderControl1.ClickHandler += circularSliderControl1_Click;
            modifyBtn.MouseDown += modifyBtn_MouseDown;
            modifyBtn.MouseUp += modifyBtn_MouseUP;
        }

        private void ShowBtn(CustomButton btn, bool on, Image onImage, Image offImage)
        {
            btn.BackgroundImage = on ? onImage : offImage;
            btn.ForeColor = on ? Color.White : Color.Black;
            btn.shadowColor = on ? Global.BLACK_SHADOW_COLOR : Global.WHITE_SHADOW_COLOR;
        }

        public override void updateWin()
        {
            ShowBtn(vvBtn, Global.switchSelected == 0, Resources.vvBtnOn, Resources.vvBtnOff);
            ShowBtn(vwBtn, Global.switchSelected == 1, Resources.vwBtnOn, Resources.vwBtnOff);
            titleLbl.Text = Global.switchSelected == 0 ? "Output voltage" : "Output power";
            circularSliderControl1.Enabled = Global.sysData.valid;
            valueLbl.Visible = Global.sysData.valid;
            if (!Global.sysData.valid)
                return;
            if (Global.switchSelected == 0)
            {
                min = SystemData.VOLTAGE_MIN;
                max = (int)Math.Round(Global.sysData.getVoltageEnd() * 10);
                setValue(Global.sysData.data[0]);
            }
            else
            {
                min = (int)Math.Round(Global.sysData.getWattageStart() * 10);
                max = (int)Math.Round(Global.sysData.getWattageEnd() * 10);
                // deviceType 3 keeps the power big-endian at 40-41, the others in byte 115.
                setValue(Global.sysData.deviceType == 3 ? Global.sysData.OSReadBigInt16(Global.sysData.data, 40) : Global.sysData.data[115]);
            }
            showDial();
        }

        /// <summary>
        /// Keeps the value within min..max (max wins when a low resistance puts it under min).
        /// </summary>
        private void setValue(int val)
        {
            value = Math.Min(Math.Max(val, min), max);
            valueLbl.Text = (value / 10.0).ToString("0.0") + (Global.switchSelected == 0 ? " V" : " W");
        }

        /// <summary>
        /// The dial runs 5..99; min..max is spread over it (an empty range leaves it as it is).
        /// </summary>
        private void showDial()
        {
            if (max != min)
                circularSliderControl1.AngleValue = 5 + (value - min) * 94 / (max - min);
        }

        private void circularSliderControl1_Click(object sender, int val)
        {
            setValue(min + (int)Math.Round((val - 5) * (max - min) / 94.0));
        }

        // The dial has fewer steps than a wide power range; these buttons step by a tenth.
        private void minusBtn_Click(object sender, EventArgs e)
        {
            if (!Global.sysData.valid)
                return;
            setValue(value - 1);
            showDial();
        }

        private void addBtn_Click(object sender, EventArgs e)
        {
            if (!Global.sysData.valid)
                return;
            setValue(value + 1);
            showDial();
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
                byte[] data = new byte[SystemData.SYSDATA_SIZE];
                Array.Copy(Global.sysData.data, data, SystemData.SYSDATA_SIZE);
                if (Global.switchSelected == 0)
                    data[0] = (byte)value;
                else if (Global.sysData.deviceType == 3)
                {
                    data[40] = (byte)((value >> 8) & 0xff);
                    data[41] = (byte)(value & 0xff);
                }
                else
                    data[115] = (byte)value;
                // Byte 117 keeps the mode the device starts in: 0 VV, 1 VW.
                data[117] = Global.switchSelected;
                if (Global.sysData.setSysTemData(data, true))
                    updateWin();
            }
            else
                Global.ShowMsg(Resources.ResourceManager.GetString("msg_no_hw"));
        }

        private void vvBtn_Click(object sender, EventArgs e)
        {
            Global.switchSelected = 0;
            updateWin();
        }

        private void vwBtn_Click(object sender, EventArgs e)
        {
            Global.switchSelected = 1;
            updateWin();
        }

        private void rvvBtn_Click(object sender, EventArgs e)
        {
            if (ClickHandler != null)
                ClickHandler(this, 2);
        }

        private void rvwBtn_Click(object sender, EventArgs e)
        {
            if (ClickHandler != null)
                ClickHandler(this, 3);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void SetupButton(CustomButton btn, string name, Image image, int x, int y, int w, int h, string text)
        {
            btn.BackgroundImage = image;
            btn.drawShadow = true;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatStyle = FlatStyle.Flat;
            btn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btn.ForeColor = Color.Black;
            btn.glowWidth = 10f;
            btn.Location = new Point(x, y);
            btn.Name = name;
            btn.shadowColor = Color.FromArgb(128, 255, 255, 255);
            btn.Size = new Size(w, h);
            btn.Text = text;
            btn.textXOffset = 0f;
            btn.textYOffset = 0f;
            btn.UseVisualStyleBackColor = true;
            btn.xOffset = 2f;
            btn.yOffset = 2f;
        }

        private void InitializeComponent()
        {
            vvBtn = new CustomButton();
            vwBtn = new CustomButton();
            rvvBtn = new CustomButton();
            rvwBtn = new CustomButton();
            modifyBtn = new CustomButton();
            minusBtn = new CustomButton();
            addBtn = new CustomButton();
            titleLbl = new Label();
            valueLbl = new Label();
            circularSliderControl1 = new CircularSliderControl();
            SuspendLayout();
            SetupButton(vvBtn, "vvBtn", Resources.vvBtnOff, 347, 20, 147, 32, "VV");
            vvBtn.Click += vvBtn_Click;
            SetupButton(vwBtn, "vwBtn", Resources.vwBtnOff, 494, 20, 147, 32, "VW");
            vwBtn.Click += vwBtn_Click;
            SetupButton(rvvBtn, "rvvBtn", Resources.vwBtnOff, 641, 20, 147, 32, "RVV");
            rvvBtn.Click += rvvBtn_Click;
            SetupButton(rvwBtn, "rvwBtn", Resources.rvwBtnOff, 788, 20, 147, 32, "RVW");
            rvwBtn.Click += rvwBtn_Click;
            SetupButton(modifyBtn, "modifyBtn", Resources.modifyBtn, 1176, 517, 80, 30, "Modify");
            modifyBtn.ForeColor = Color.White;
            modifyBtn.shadowColor = Color.FromArgb(76, 0, 0, 0);
            SetupButton(minusBtn, "minusBtn", Resources.sliderMinusBtn, 496, 250, 32, 32, "");
            minusBtn.Click += minusBtn_Click;
            SetupButton(addBtn, "addBtn", Resources.sliderAddBtn, 752, 250, 32, 32, "");
            addBtn.Click += addBtn_Click;
            titleLbl.Font = new Font("Arial", Global.dpiRatio * 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLbl.ForeColor = Color.White;
            titleLbl.Location = new Point(490, 130);
            titleLbl.Name = "titleLbl";
            titleLbl.Size = new Size(300, 24);
            titleLbl.TextAlign = ContentAlignment.MiddleCenter;
            valueLbl.BackColor = Color.Transparent;
            valueLbl.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 21.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            valueLbl.ForeColor = Color.White;
            valueLbl.Location = new Point(28, 55);
            valueLbl.Name = "valueLbl";
            valueLbl.Size = new Size(120, 70);
            valueLbl.TextAlign = ContentAlignment.MiddleCenter;
            circularSliderControl1.Location = new Point(552, 180);
            circularSliderControl1.Name = "circularSliderControl1";
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(vvBtn);
            Controls.Add(vwBtn);
            Controls.Add(rvvBtn);
            Controls.Add(rvwBtn);
            Controls.Add(modifyBtn);
            Controls.Add(minusBtn);
            Controls.Add(addBtn);
            Controls.Add(titleLbl);
            Controls.Add(circularSliderControl1);
            DoubleBuffered = true;
            Name = "VWControl";
            Size = new Size(1280, 577);
            ResumeLayout(false);
        }
    }
}
