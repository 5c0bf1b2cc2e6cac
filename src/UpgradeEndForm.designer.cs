using System.Drawing;
namespace CalvoRix
{
    partial class UpgradeEndForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label mainTxt;
        private System.Windows.Forms.Label label1;
        private CustomButton okBtn;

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
            this.label1 = new System.Windows.Forms.Label();
            this.okBtn = new CustomButton();
            this.SuspendLayout();
            // 
            // mainTxt
            // 
            this.mainTxt.BackColor = Color.FromArgb(0, 0, 0, 0);
            this.mainTxt.Font = new Font("Lucida Sans Unicode", 11.25f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.mainTxt.Location = new System.Drawing.Point(2, 25);
            this.mainTxt.Name = "mainTxt";
            this.mainTxt.Size = new System.Drawing.Size(355, 23);
            this.mainTxt.TabIndex = 1;
            this.mainTxt.Text = "Congratulations!";
            this.mainTxt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = Color.FromArgb(0, 0, 0, 0);
            this.label1.Font = new Font("Lucida Sans Unicode", 11.25f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(2, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(355, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "You have upgraded the device successfully!";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // okBtn
            // 
            this.okBtn.BackgroundImage = global::CalvoRix.Properties.Resources.upgradeGeneralBtn;
            this.okBtn.drawShadow = true;
            this.okBtn.Font = new Font("Lucida Sans Unicode", 9.75f * Global.dpiRatio, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.okBtn.glowWidth = 10F;
            this.okBtn.Location = new System.Drawing.Point(140, 89);
            this.okBtn.Name = "okBtn";
            this.okBtn.shadowColor = Color.FromArgb(128, 255, 255, 255);
            this.okBtn.Size = new System.Drawing.Size(76, 26);
            this.okBtn.TabIndex = 4;
            this.okBtn.Text = "OK";
            this.okBtn.textXOffset = 0F;
            this.okBtn.textYOffset = 0F;
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.xOffset = 2F;
            this.okBtn.yOffset = 2F;
            // 
            // UpgradeEndForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::CalvoRix.Properties.Resources.upgradeEndBg;
            this.ClientSize = new System.Drawing.Size(359, 127);
            this.ControlBox = false;
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mainTxt);
            this.DoubleBuffered = true;
            this.Name = "UpgradeEndForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "dorvaBex";
            this.ResumeLayout(false);
        }
    }
}
