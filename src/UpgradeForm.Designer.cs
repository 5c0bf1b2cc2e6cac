using System.Drawing;
namespace CalvoRix
{
    partial class UpgradeForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label mainTxt;
        private System.Windows.Forms.Label percentTxt;
        private System.Windows.Forms.PictureBox progressImg;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.mainTxt = new System.Windows.Forms.Label();
            this.percentTxt = new System.Windows.Forms.Label();
            this.progressImg = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.progressImg)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTxt
            // 
            this.mainTxt.BackColor = Color.FromArgb(0, 0, 0, 0);
            this.mainTxt.Font = new Font("Lucida Sans Unicode", 11.25f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.mainTxt.Location = new System.Drawing.Point(2, 25);
            this.mainTxt.Name = "mainTxt";
            this.mainTxt.Size = new System.Drawing.Size(355, 23);
            this.mainTxt.TabIndex = 0;
            this.mainTxt.Text = "Upgrading the device, please wait...";
            this.mainTxt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressImg
            // 
            this.progressImg.BackgroundImage = global::CalvoRix.Properties.Resources.upgradeProgressBarHi;
            this.progressImg.Location = new System.Drawing.Point(20, 70);
            this.progressImg.MaximumSize = new System.Drawing.Size(250, 17);
            this.progressImg.Name = "progressImg";
            this.progressImg.Size = new System.Drawing.Size(0, 17);
            this.progressImg.TabIndex = 1;
            this.progressImg.TabStop = false;
            // 
            // percentTxt
            // 
            this.percentTxt.BackColor = Color.FromArgb(0, 0, 0, 0);
            this.percentTxt.Font = new Font("Lucida Sans Unicode", 11.25f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.percentTxt.Location = new System.Drawing.Point(280, 67);
            this.percentTxt.Name = "percentTxt";
            this.percentTxt.Size = new System.Drawing.Size(60, 23);
            this.percentTxt.TabIndex = 2;
            this.percentTxt.Text = "0%";
            this.percentTxt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UpgradeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::CalvoRix.Properties.Resources.upgradeBg;
            this.ClientSize = new System.Drawing.Size(359, 127);
            this.ControlBox = false;
            this.Controls.Add(this.percentTxt);
            this.Controls.Add(this.progressImg);
            this.Controls.Add(this.mainTxt);
            this.DoubleBuffered = true;
            this.Name = "UpgradeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Upgrade";
            ((System.ComponentModel.ISupportInitialize)(this.progressImg)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
