/*
 * Upgrade page that shows a version number and starts the upgrade dialog from a sync button.
 * updateWin gets the version through Global.getUpgradeFileName. Releasing syncBtn checks for the
 * device, runs UpgradeForm modally and then raises ClickHandler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace CalvoRix
{

    public class UpgradeControl : CustUserControl
    {
        public event UpgradeControlClickHandler ClickHandler;

        private System.ComponentModel.IContainer components = null;
        private CustomButton syncBtn;
        private System.Windows.Forms.Label versionTitleTxt;
        private System.Windows.Forms.Label versionTxt;

        public UpgradeControl()
        {
            InitializeComponent();
            syncBtn.MouseDown += syncBtn_MouseDown;
            syncBtn.MouseUp += syncBtn_MouseUP;
        }

        public override void updateWin()
        {
            int ver = 0;
            Boolean fileExist = false;

            // It tries argument 0 first and tries 1 only when fileExist stays false.
            Global.getUpgradeFileName(ref ver, 0, ref fileExist);
            if(!fileExist)
            {
                Global.getUpgradeFileName(ref ver, 1, ref fileExist);
            }

            // ver counts tenths, so 14 shows as 1.4; if neither call sets it, 0 shows as 0.0.
            this.versionTxt.Text = (ver / 10.0f).ToString("0.0");

            
        }

        void syncBtn_MouseDown(object sender, EventArgs e)
        {
            this.syncBtn.BackgroundImage = global::CalvoRix.Properties.Resources.syncBtnPressed;
            this.syncBtn.Refresh();
        }

        void syncBtn_MouseUP(object sender, EventArgs e)
        {
            this.syncBtn.BackgroundImage = global::CalvoRix.Properties.Resources.syncBtn;

            // A -1 result shows the msg_no_hw message instead of opening the dialog.
            if(Global.scsi.CheckDevice(true) != -1)
            {
                UpgradeForm upgradeForm = new UpgradeForm();
                DialogResult res = upgradeForm.ShowDialog();
                // Forms shown with ShowDialog are not disposed on close, so this is done here.
                upgradeForm.Dispose();
                
                switch (res)
                {
                    case DialogResult.Yes:
                        break;
                    case DialogResult.No:
                        break;
                }
                // This is raised whatever the dialog returned.
                if (ClickHandler != null)
                {
                    ClickHandler(this);
                }
            }
            else
            {
                Global.ShowMsg(Properties.Resources.ResourceManager.GetString("msg_no_hw"));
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
            this.syncBtn = new CalvoRix.CustomButton();
            this.versionTitleTxt = new System.Windows.Forms.Label();
            this.versionTxt = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // syncBtn
            // 
            this.syncBtn.BackgroundImage = global::CalvoRix.Properties.Resources.syncBtn;
            this.syncBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.syncBtn.glowWidth = 10F;
            this.syncBtn.Location = new System.Drawing.Point(19, 176);
            this.syncBtn.Name = "syncBtn";
            this.syncBtn.shadowColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
            this.syncBtn.Size = new System.Drawing.Size(62, 62);
            this.syncBtn.TabIndex = 1;
            this.syncBtn.textXOffset = 0F;
            this.syncBtn.textYOffset = 0F;
            this.syncBtn.transparentBG = true;
            this.syncBtn.UseVisualStyleBackColor = true;
            this.syncBtn.xOffset = 2F;
            this.syncBtn.yOffset = 2F;
            // 
            // versionTitleTxt
            // 
            this.versionTitleTxt.AutoSize = true;
            this.versionTitleTxt.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.versionTitleTxt.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.versionTitleTxt.ForeColor = System.Drawing.Color.White;
            this.versionTitleTxt.Location = new System.Drawing.Point(197, 175);
            this.versionTitleTxt.Name = "versionTitleTxt";
            this.versionTitleTxt.Size = new System.Drawing.Size(63, 18);
            this.versionTitleTxt.TabIndex = 2;
            this.versionTitleTxt.Text = "Version";
            // 
            // versionTxt
            // 
            this.versionTxt.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.versionTxt.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.versionTxt.ForeColor = System.Drawing.Color.White;
            this.versionTxt.Location = new System.Drawing.Point(192, 203);
            this.versionTxt.Name = "versionTxt";
            this.versionTxt.Size = new System.Drawing.Size(70, 35);
            this.versionTxt.TabIndex = 3;
            this.versionTxt.Text = "1.4";
            this.versionTxt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UpgradeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.BackgroundImage = global::CalvoRix.Properties.Resources.upgradeNewPage;
            this.Controls.Add(this.versionTxt);
            this.Controls.Add(this.versionTitleTxt);
            this.Controls.Add(this.syncBtn);
            this.DoubleBuffered = true;
            this.Name = "UpgradeControl";
            this.Size = new System.Drawing.Size(471, 415);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
