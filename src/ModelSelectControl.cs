/*
 * Builds a popup menu of stacked buttons, one per entry name, and tracks the chosen entry in the
 * shared Global.menuSelected. Pressing a button moves the highlight and updates that index.
 * Releasing it hides the popup and reports the index through RaiseClick, which ModelSelectControl1
 * overrides to raise its own event instead. Showing the popup again redraws the highlight from
 * Global.menuSelected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CalvoRix
{
    /// <summary>
    /// Popup of the Vapor Settings menu button: output settings, mode, home screen and temperature
    /// indication. The entry index is kept in Global.menuSelected.
    /// </summary>
    public class ModelSelectControl : UserControl
    {
        public event ModelSelectControlClickHandler ClickHandler;
        /// <summary>
        /// Names are used in order, so count may be at most six; a larger count would index past
        /// this array.
        /// </summary>
        private static readonly string[] entries = { "Output Settings", "Mode", "Home Screen", "Temperature Indication", "Screen Saver", "Password" };
        List<CustomButton> list = new List<CustomButton>();

        public ModelSelectControl() : this(4)
        {
        }

        /// <summary>
        /// Each button sits 32 pixels below the last, starting at y=15, and the popup height is 30
        /// + count*32: 158 for four entries, 222 for six.
        /// </summary>
        protected ModelSelectControl(int count)
        {
            this.SuspendLayout();
            for (int i = 0; i < count; i++)
            {
                CustomButton btn = new CustomButton();
                btn.BackColor = Color.White;
                btn.drawShadow = true;
                btn.FlatAppearance.BorderSize = 0;
                btn.FlatStyle = FlatStyle.Flat;
                btn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                btn.glowWidth = 10F;
                btn.Location = new Point(0, 15 + i * 32);
                btn.Name = "entryBtn" + i;
                btn.shadowColor = Global.WHITE_SHADOW_COLOR;
                btn.Size = new Size(237, 31);
                btn.TabIndex = i;
                btn.Text = entries[i];
                btn.UseVisualStyleBackColor = false;
                btn.xOffset = 2F;
                btn.yOffset = 2F;
                btn.MouseDown += Btn_MouseDown;
                btn.MouseUp += Btn_MouseUP;
                list.Add(btn);
                this.Controls.Add(btn);
            }
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.BackgroundImage = Properties.Resources.popupMenu;
            this.DoubleBuffered = true;
            this.Size = new Size(237, 30 + count * 32);
            this.ResumeLayout(false);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                foreach (CustomButton btn in list)
                    BtnOff(btn);
                // Global.menuSelected must lie within 0 to count-1 here, or the list lookup
                // throws.
                BtnOn(list[Global.menuSelected]);
            }
        }

        private void BtnOn(CustomButton btn)
        {
            btn.BackgroundImage = Properties.Resources.popupMenuSelect;
            btn.ForeColor = Color.White;
            btn.shadowColor = Global.BLACK_SHADOW_COLOR;
            btn.Refresh();
        }

        private void BtnOff(CustomButton btn)
        {
            btn.BackgroundImage = null;
            btn.ForeColor = Color.Black;
            btn.shadowColor = Global.WHITE_SHADOW_COLOR;
            btn.Refresh();
        }

        private void Btn_MouseDown(object sender, EventArgs e)
        {
            CustomButton btn = (CustomButton)sender;
            BtnOff(list[Global.menuSelected]);
            BtnOn(btn);
            // The index is stored on press, so the release handler reports whichever entry was
            // pressed last.
            Global.menuSelected = list.IndexOf(btn);
        }

        private void Btn_MouseUP(object sender, EventArgs e)
        {
            // Hiding first re-enters OnVisibleChanged, which does nothing while not visible; only
            // then does the handler run.
            this.Visible = false;
            RaiseClick(Global.menuSelected);
        }

        protected virtual void RaiseClick(int index)
        {
            if (ClickHandler != null) ClickHandler(this, index);
        }
    }
}
