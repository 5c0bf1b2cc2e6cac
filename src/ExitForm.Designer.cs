namespace CalvoRix
{
    partial class ExitForm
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
            this.exitBtn = new CalvoRix.CustomButton();
            this.closeTheWindowBtn = new CalvoRix.CustomButton();
            this.SuspendLayout();
            // 
            // exitBtn
            // 
            this.exitBtn.BackgroundImage = global::CalvoRix.Properties.Resources.closetBtn;
            this.exitBtn.drawShadow = true;
            this.exitBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exitBtn.glowWidth = 10F;
            this.exitBtn.Location = new System.Drawing.Point(82, 28);
            this.exitBtn.Name = "exitBtn";
            this.exitBtn.shadowColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
            this.exitBtn.Size = new System.Drawing.Size(76, 26);
            this.exitBtn.TabIndex = 0;
            this.exitBtn.Text = "Exit";
            this.exitBtn.textXOffset = 0F;
            this.exitBtn.textYOffset = 0F;
            this.exitBtn.UseVisualStyleBackColor = true;
            this.exitBtn.xOffset = 2F;
            this.exitBtn.yOffset = 2F;
            this.exitBtn.Click += new System.EventHandler(this.exitBtn_MouseDown);
            // 
            // closeTheWindowBtn
            // 
            this.closeTheWindowBtn.BackgroundImage = global::CalvoRix.Properties.Resources.closeTheWindowBtn;
            this.closeTheWindowBtn.drawShadow = true;
            this.closeTheWindowBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closeTheWindowBtn.glowWidth = 10F;
            this.closeTheWindowBtn.Location = new System.Drawing.Point(164, 28);
            this.closeTheWindowBtn.Name = "closeTheWindowBtn";
            this.closeTheWindowBtn.shadowColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
            this.closeTheWindowBtn.Size = new System.Drawing.Size(138, 26);
            this.closeTheWindowBtn.TabIndex = 1;
            this.closeTheWindowBtn.Text = "Close the Window";
            this.closeTheWindowBtn.textXOffset = 0F;
            this.closeTheWindowBtn.textYOffset = 0F;
            this.closeTheWindowBtn.UseVisualStyleBackColor = true;
            this.closeTheWindowBtn.xOffset = 2F;
            this.closeTheWindowBtn.yOffset = 2F;
            // 
            // ExitForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::CalvoRix.Properties.Resources.exitBg;
            this.ClientSize = new System.Drawing.Size(389, 85);
            this.ControlBox = false;
            this.Controls.Add(this.closeTheWindowBtn);
            this.Controls.Add(this.exitBtn);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ExitForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "dorvaBex";
            this.ResumeLayout(false);

        }

        #endregion

        private CustomButton exitBtn;
        private CustomButton closeTheWindowBtn;
    }
}
