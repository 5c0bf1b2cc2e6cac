/*
 * Shows a small popup of three flavor buttons. The owner sets their captions through setFlavor,
 * and updateSelected makes the highlight follow Global.rvwSelected. Releasing a button stores its
 * slot in Global.rvwSelected, raises ClickHandler with that slot's stored name and hides the
 * popup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CalvoRix
{
    /// <summary>
    /// RVWControl's flavor popup: the three profile names; a pick sets Global.rvwSelected.
    /// </summary>
    public class RVWSelectControl : CustUserControl
    {
        public event RVWSelectControlClickHandler ClickHandler;
        private System.ComponentModel.IContainer components = null;
        private CustomButton flavor1Btn;
        private CustomButton flavor2Btn;
        private CustomButton flavor3Btn;
        List<CustomButton> list = new List<CustomButton>();
        string[] flavor = new string[3];

        public RVWSelectControl()
        {
            InitializeComponent();
            // A button's position in this list is its profile slot.
            list.Add(flavor1Btn); list.Add(flavor2Btn); list.Add(flavor3Btn);
            foreach (CustomButton btn in list)
                btn.MouseUp += Btn_MouseUP;
        }

        /// <summary>
        /// index must be 0, 1 or 2; the name is kept separately so getFlavor returns it as given,
        /// and null for a slot never set.
        /// </summary>
        public void setFlavor(int index, string name)
        {
            flavor[index] = name;
            list[index].Text = name;
        }

        public string getFlavor(int index)
        {
            return flavor[index];
        }

        public void updateSelected()
        {
            // A Global.rvwSelected outside 0..2 leaves all three buttons unhighlighted.
            for (int i = 0; i < 3; i++)
            {
                bool on = i == Global.rvwSelected;
                list[i].BackgroundImage = on ? Properties.Resources.popupMenuSelect : null;
                list[i].ForeColor = on ? Color.White : Color.Black;
                list[i].shadowColor = on ? Global.BLACK_SHADOW_COLOR : Global.WHITE_SHADOW_COLOR;
            }
        }

        private void Btn_MouseUP(object sender, EventArgs e)
        {
            // The slot comes from the list order, so flavor1Btn is 0 and flavor3Btn is 2.
            Global.rvwSelected = (byte)list.IndexOf((CustomButton)sender);
            if (ClickHandler != null)
                ClickHandler(this, flavor[Global.rvwSelected]);
            // The handler runs before hiding, so it still sees the popup visible.
            this.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void SetupFlavorButton(CustomButton btn, string name, int y, int tabIndex)
        {
            btn.BackColor = Color.White;
            btn.drawShadow = true;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatStyle = FlatStyle.Flat;
            btn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btn.glowWidth = 10F;
            btn.Location = new Point(0, y);
            btn.Name = name;
            btn.shadowColor = Color.FromArgb(128, 255, 255, 255);
            btn.Size = new Size(158, 31);
            btn.TabIndex = tabIndex;
            btn.textXOffset = 0F;
            btn.textYOffset = 0F;
            btn.UseVisualStyleBackColor = false;
            btn.xOffset = 2F;
            btn.yOffset = 2F;
        }

        /// <summary>
        /// The buttons are 31 pixels tall and placed every 32 pixels from y=9, within the 113-pixel
        /// popup.
        /// </summary>
        private void InitializeComponent()
        {
            this.flavor1Btn = new CustomButton();
            this.flavor2Btn = new CustomButton();
            this.flavor3Btn = new CustomButton();
            this.SuspendLayout();
            SetupFlavorButton(this.flavor1Btn, "flavor1Btn", 9, 0);
            SetupFlavorButton(this.flavor2Btn, "flavor2Btn", 41, 1);
            SetupFlavorButton(this.flavor3Btn, "flavor3Btn", 73, 2);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.flavor3Btn);
            this.Controls.Add(this.flavor2Btn);
            this.Controls.Add(this.flavor1Btn);
            this.DoubleBuffered = true;
            this.Name = "RVWSelectControl";
            this.Size = new Size(158, 113);
            this.ResumeLayout(false);
        }
    }
}
