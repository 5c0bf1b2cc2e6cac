namespace CalvoRix
{
    partial class ResetPuffForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.questionTxt = new System.Windows.Forms.Label();
            this.yesBtn = new CalvoRix.CustomButton();
            this.noBtn = new CalvoRix.CustomButton();
            this.SuspendLayout();
            // 
            // questionTxt
            // 
            this.questionTxt.BackColor = System.Drawing.Color.Transparent;
            this.questionTxt.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.questionTxt.Location = new System.Drawing.Point(12, 8);
            this.questionTxt.Name = "questionTxt";
            this.questionTxt.Size = new System.Drawing.Size(365, 23);
            this.questionTxt.TabIndex = 2;
            this.questionTxt.Text = "Reset the current puffs to 0?";
            this.questionTxt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // yesBtn
            // 
            this.yesBtn.BackgroundImage = global::CalvoRix.Properties.Resources.closetBtn;
            this.yesBtn.drawShadow = true;
            this.yesBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.yesBtn.glowWidth = 10F;
            this.yesBtn.Location = new System.Drawing.Point(112, 44);
            this.yesBtn.Name = "yesBtn";
            this.yesBtn.shadowColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
            this.yesBtn.Size = new System.Drawing.Size(76, 26);
            this.yesBtn.TabIndex = 0;
            this.yesBtn.Text = "Yes";
            this.yesBtn.textXOffset = 0F;
            this.yesBtn.textYOffset = 0F;
            this.yesBtn.UseVisualStyleBackColor = true;
            this.yesBtn.xOffset = 2F;
            this.yesBtn.yOffset = 2F;
            // 
            // noBtn
            // 
            this.noBtn.BackgroundImage = global::CalvoRix.Properties.Resources.closetBtn;
            this.noBtn.drawShadow = true;
            this.noBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.noBtn.glowWidth = 10F;
            this.noBtn.Location = new System.Drawing.Point(200, 44);
            this.noBtn.Name = "noBtn";
            this.noBtn.shadowColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
            this.noBtn.Size = new System.Drawing.Size(76, 26);
            this.noBtn.TabIndex = 1;
            this.noBtn.Text = "No";
            this.noBtn.textXOffset = 0F;
            this.noBtn.textYOffset = 0F;
            this.noBtn.UseVisualStyleBackColor = true;
            this.noBtn.xOffset = 2F;
            this.noBtn.yOffset = 2F;
            // 
            // ResetPuffForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::CalvoRix.Properties.Resources.exitBg;
            this.ClientSize = new System.Drawing.Size(389, 85);
            this.ControlBox = false;
            this.Controls.Add(this.noBtn);
            this.Controls.Add(this.yesBtn);
            this.Controls.Add(this.questionTxt);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ResetPuffForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reset puff";
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Label questionTxt;
        protected CustomButton yesBtn;
        protected CustomButton noBtn;
    }
}
