using CalvoRix.Properties;
namespace CalvoRix {
    partial class HomeScr1Control {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.logoPic = new System.Windows.Forms.PictureBox();
            this.logoImportBtn = new CustomButton();
            this.bottomBtn4 = new CustomButton();
            this.bottomBtn3 = new CustomButton();
            this.bottomBtn1 = new CustomButton();
            this.bottomBtn2 = new CustomButton();
            this.bottomSelBtn = new CustomButton();
            this.topSelBtn4 = new CustomButton();
            this.topSelBtn3 = new CustomButton();
            this.topSelBtn2 = new CustomButton();
            this.mainTxt = new CustomButton();
            this.topSelBtn1 = new CustomButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.topBtn6 = new CustomButton();
            this.topBtn5 = new CustomButton();
            this.topBtn4 = new CustomButton();
            this.topBtn3 = new CustomButton();
            this.topBtn2 = new CustomButton();
            this.topBtn1 = new CustomButton();
            this.titleTxt = new System.Windows.Forms.Label();
            this.modifyBtn = new CustomButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.logoPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // logoPic
            // 
            this.logoPic.Location = new System.Drawing.Point(628, 351);
            this.logoPic.Name = "logoPic";
            this.logoPic.Size = new System.Drawing.Size(90, 60);
            this.logoPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.logoPic.TabIndex = 128;
            this.logoPic.TabStop = false;
            this.logoPic.Visible = false;
            // 
            // logoImportBtn
            // 
            this.logoImportBtn.BackgroundImage = CalvoRix.Properties.Resources.ImportBtn;
            this.logoImportBtn.drawShadow = true;
            this.logoImportBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F);
            this.logoImportBtn.ForeColor = System.Drawing.Color.Black;
            this.logoImportBtn.glowWidth = 0F;
            this.logoImportBtn.Location = new System.Drawing.Point(864, 484);
            this.logoImportBtn.Name = "logoImportBtn";
            this.logoImportBtn.shadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.logoImportBtn.Size = new System.Drawing.Size(76, 26);
            this.logoImportBtn.TabIndex = 86;
            this.logoImportBtn.Text = "Import";
            this.logoImportBtn.textXOffset = 0F;
            this.logoImportBtn.textYOffset = 0F;
            this.logoImportBtn.UseVisualStyleBackColor = true;
            this.logoImportBtn.xOffset = 2F;
            this.logoImportBtn.yOffset = 2F;
            // 
            // bottomBtn4
            // 
            this.bottomBtn4.BackgroundImage = CalvoRix.Properties.Resources.stealthLeftDisableBtn;
            this.bottomBtn4.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F);
            this.bottomBtn4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.bottomBtn4.glowWidth = 0F;
            this.bottomBtn4.Location = new System.Drawing.Point(778, 442);
            this.bottomBtn4.Name = "bottomBtn4";
            this.bottomBtn4.shadowColor = System.Drawing.Color.Black;
            this.bottomBtn4.Size = new System.Drawing.Size(80, 68);
            this.bottomBtn4.TabIndex = 85;
            this.bottomBtn4.Text = "User Logo";
            this.bottomBtn4.textXOffset = 0F;
            this.bottomBtn4.textYOffset = 0F;
            this.bottomBtn4.UseVisualStyleBackColor = true;
            this.bottomBtn4.xOffset = 0F;
            this.bottomBtn4.yOffset = 0F;
            this.bottomBtn4.Click += new System.EventHandler(this.bottomBtn4_Click);
            // 
            // bottomBtn3
            // 
            this.bottomBtn3.BackgroundImage = CalvoRix.Properties.Resources.stealthLeftDisableBtn;
            this.bottomBtn3.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F);
            this.bottomBtn3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.bottomBtn3.glowWidth = 0F;
            this.bottomBtn3.Location = new System.Drawing.Point(681, 442);
            this.bottomBtn3.Name = "bottomBtn3";
            this.bottomBtn3.shadowColor = System.Drawing.Color.Black;
            this.bottomBtn3.Size = new System.Drawing.Size(80, 68);
            this.bottomBtn3.TabIndex = 84;
            this.bottomBtn3.Text = "Def Logo";
            this.bottomBtn3.textXOffset = 0F;
            this.bottomBtn3.textYOffset = 0F;
            this.bottomBtn3.UseVisualStyleBackColor = true;
            this.bottomBtn3.xOffset = 0F;
            this.bottomBtn3.yOffset = 0F;
            this.bottomBtn3.Click += new System.EventHandler(this.bottomBtn3_Click);
            // 
            // bottomBtn1
            // 
            this.bottomBtn1.BackgroundImage = CalvoRix.Properties.Resources.stealthLeftDisableBtn;
            this.bottomBtn1.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F);
            this.bottomBtn1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.bottomBtn1.glowWidth = 0F;
            this.bottomBtn1.Location = new System.Drawing.Point(583, 442);
            this.bottomBtn1.Name = "bottomBtn1";
            this.bottomBtn1.shadowColor = System.Drawing.Color.Black;
            this.bottomBtn1.Size = new System.Drawing.Size(80, 68);
            this.bottomBtn1.TabIndex = 83;
            this.bottomBtn1.Text = "V/W";
            this.bottomBtn1.textXOffset = 0F;
            this.bottomBtn1.textYOffset = 0F;
            this.bottomBtn1.UseVisualStyleBackColor = true;
            this.bottomBtn1.xOffset = 0F;
            this.bottomBtn1.yOffset = 0F;
            this.bottomBtn1.Click += new System.EventHandler(this.bottomBtn1_Click);
            // 
            // bottomBtn2
            // 
            this.bottomBtn2.BackgroundImage = CalvoRix.Properties.Resources.stealthLeftDisableBtn;
            this.bottomBtn2.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F);
            this.bottomBtn2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.bottomBtn2.glowWidth = 0F;
            this.bottomBtn2.Location = new System.Drawing.Point(487, 442);
            this.bottomBtn2.Name = "bottomBtn2";
            this.bottomBtn2.shadowColor = System.Drawing.Color.Black;
            this.bottomBtn2.Size = new System.Drawing.Size(80, 68);
            this.bottomBtn2.TabIndex = 82;
            this.bottomBtn2.Text = "Clock";
            this.bottomBtn2.textXOffset = 0F;
            this.bottomBtn2.textYOffset = 0F;
            this.bottomBtn2.UseVisualStyleBackColor = true;
            this.bottomBtn2.xOffset = 0F;
            this.bottomBtn2.yOffset = 0F;
            this.bottomBtn2.Click += new System.EventHandler(this.bottomBtn2_Click);
            // 
            // bottomSelBtn
            // 
            this.bottomSelBtn.BackgroundImage = CalvoRix.Properties.Resources.screenSettingBottomBtn;
            this.bottomSelBtn.drawGlow = true;
            this.bottomSelBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 12F);
            this.bottomSelBtn.ForeColor = System.Drawing.Color.White;
            this.bottomSelBtn.glowFontHeight = 18;
            this.bottomSelBtn.glowWidth = 5F;
            this.bottomSelBtn.Location = new System.Drawing.Point(604, 345);
            this.bottomSelBtn.Name = "bottomSelBtn";
            this.bottomSelBtn.shadowColor = System.Drawing.Color.Black;
            this.bottomSelBtn.Size = new System.Drawing.Size(136, 73);
            this.bottomSelBtn.TabIndex = 81;
            this.bottomSelBtn.textXOffset = 0F;
            this.bottomSelBtn.textYOffset = 0F;
            this.bottomSelBtn.UseVisualStyleBackColor = true;
            this.bottomSelBtn.xOffset = 0F;
            this.bottomSelBtn.yOffset = 0F;
            // 
            // topSelBtn4
            // 
            this.topSelBtn4.BackgroundImage = CalvoRix.Properties.Resources.screenSettingCenterBtn;
            this.topSelBtn4.drawGlow = true;
            this.topSelBtn4.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 11.25F);
            this.topSelBtn4.ForeColor = System.Drawing.Color.White;
            this.topSelBtn4.glowFontHeight = 16;
            this.topSelBtn4.glowWidth = 5F;
            this.topSelBtn4.Location = new System.Drawing.Point(675, 246);
            this.topSelBtn4.Name = "topSelBtn4";
            this.topSelBtn4.shadowColor = System.Drawing.Color.Black;
            this.topSelBtn4.Size = new System.Drawing.Size(76, 52);
            this.topSelBtn4.TabIndex = 80;
            this.topSelBtn4.textXOffset = 0F;
            this.topSelBtn4.textYOffset = 0F;
            this.topSelBtn4.UseVisualStyleBackColor = true;
            this.topSelBtn4.xOffset = 0F;
            this.topSelBtn4.yOffset = 0F;
            this.topSelBtn4.Click += new System.EventHandler(this.topSelBtn4_Click);
            // 
            // topSelBtn3
            // 
            this.topSelBtn3.BackgroundImage = CalvoRix.Properties.Resources.screenSettingCenterBtn;
            this.topSelBtn3.drawGlow = true;
            this.topSelBtn3.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 11.25F);
            this.topSelBtn3.ForeColor = System.Drawing.Color.White;
            this.topSelBtn3.glowFontHeight = 16;
            this.topSelBtn3.glowWidth = 5F;
            this.topSelBtn3.Location = new System.Drawing.Point(594, 246);
            this.topSelBtn3.Name = "topSelBtn3";
            this.topSelBtn3.shadowColor = System.Drawing.Color.Black;
            this.topSelBtn3.Size = new System.Drawing.Size(76, 52);
            this.topSelBtn3.TabIndex = 79;
            this.topSelBtn3.textXOffset = 0F;
            this.topSelBtn3.textYOffset = 0F;
            this.topSelBtn3.UseVisualStyleBackColor = true;
            this.topSelBtn3.xOffset = 0F;
            this.topSelBtn3.yOffset = 0F;
            this.topSelBtn3.Click += new System.EventHandler(this.topSelBtn3_Click);
            // 
            // topSelBtn2
            // 
            this.topSelBtn2.BackgroundImage = CalvoRix.Properties.Resources.screenSettingCenterBtn;
            this.topSelBtn2.drawGlow = true;
            this.topSelBtn2.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 11.25F);
            this.topSelBtn2.ForeColor = System.Drawing.Color.White;
            this.topSelBtn2.glowFontHeight = 16;
            this.topSelBtn2.glowWidth = 5F;
            this.topSelBtn2.Location = new System.Drawing.Point(675, 189);
            this.topSelBtn2.Name = "topSelBtn2";
            this.topSelBtn2.shadowColor = System.Drawing.Color.Black;
            this.topSelBtn2.Size = new System.Drawing.Size(76, 52);
            this.topSelBtn2.TabIndex = 78;
            this.topSelBtn2.textXOffset = 0F;
            this.topSelBtn2.textYOffset = 0F;
            this.topSelBtn2.UseVisualStyleBackColor = true;
            this.topSelBtn2.xOffset = 0F;
            this.topSelBtn2.yOffset = 0F;
            this.topSelBtn2.Click += new System.EventHandler(this.topSelBtn2_Click);
            // 
            // mainTxt
            // 
            this.mainTxt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.mainTxt.drawGlow = true;
            this.mainTxt.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 27.75F);
            this.mainTxt.ForeColor = System.Drawing.Color.White;
            this.mainTxt.glowFontHeight = 40;
            this.mainTxt.glowWidth = 5F;
            this.mainTxt.Location = new System.Drawing.Point(604, 302);
            this.mainTxt.Name = "mainTxt";
            this.mainTxt.shadowColor = System.Drawing.Color.Black;
            this.mainTxt.Size = new System.Drawing.Size(137, 41);
            this.mainTxt.TabIndex = 77;
            this.mainTxt.textXOffset = 6F;
            this.mainTxt.textYOffset = 0F;
            this.mainTxt.UseVisualStyleBackColor = false;
            this.mainTxt.xOffset = 0F;
            this.mainTxt.yOffset = 0F;
            // 
            // topSelBtn1
            // 
            this.topSelBtn1.BackgroundImage = CalvoRix.Properties.Resources.screenSettingCenterBtn;
            this.topSelBtn1.drawGlow = true;
            this.topSelBtn1.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 11.25F);
            this.topSelBtn1.ForeColor = System.Drawing.Color.White;
            this.topSelBtn1.glowFontHeight = 16;
            this.topSelBtn1.glowWidth = 5F;
            this.topSelBtn1.Location = new System.Drawing.Point(594, 189);
            this.topSelBtn1.Name = "topSelBtn1";
            this.topSelBtn1.shadowColor = System.Drawing.Color.Black;
            this.topSelBtn1.Size = new System.Drawing.Size(76, 52);
            this.topSelBtn1.TabIndex = 75;
            this.topSelBtn1.textXOffset = 0F;
            this.topSelBtn1.textYOffset = 0F;
            this.topSelBtn1.UseVisualStyleBackColor = true;
            this.topSelBtn1.xOffset = 0F;
            this.topSelBtn1.yOffset = 0F;
            this.topSelBtn1.Click += new System.EventHandler(this.topSelBtn1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = CalvoRix.Properties.Resources.screenSettingCenterBg;
            this.pictureBox2.Location = new System.Drawing.Point(576, 173);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(192, 261);
            this.pictureBox2.TabIndex = 74;
            this.pictureBox2.TabStop = false;
            // 
            // topBtn6
            // 
            this.topBtn6.BackgroundImage = CalvoRix.Properties.Resources.stealthLeftDisableBtn;
            this.topBtn6.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F);
            this.topBtn6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.topBtn6.glowWidth = 0F;
            this.topBtn6.Location = new System.Drawing.Point(875, 99);
            this.topBtn6.Name = "topBtn6";
            this.topBtn6.shadowColor = System.Drawing.Color.Black;
            this.topBtn6.Size = new System.Drawing.Size(80, 68);
            this.topBtn6.TabIndex = 73;
            this.topBtn6.Text = "Alarm \r\n puff";
            this.topBtn6.textXOffset = 0F;
            this.topBtn6.textYOffset = -8F;
            this.topBtn6.UseVisualStyleBackColor = true;
            this.topBtn6.xOffset = 0F;
            this.topBtn6.yOffset = 0F;
            this.topBtn6.Click += new System.EventHandler(this.topBtn6_Click);
            // 
            // topBtn5
            // 
            this.topBtn5.BackgroundImage = CalvoRix.Properties.Resources.stealthLeftDisableBtn;
            this.topBtn5.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F);
            this.topBtn5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.topBtn5.glowWidth = 0F;
            this.topBtn5.Location = new System.Drawing.Point(778, 99);
            this.topBtn5.Name = "topBtn5";
            this.topBtn5.shadowColor = System.Drawing.Color.Black;
            this.topBtn5.Size = new System.Drawing.Size(80, 68);
            this.topBtn5.TabIndex = 72;
            this.topBtn5.Text = "Alarm \r\n time";
            this.topBtn5.textXOffset = 0F;
            this.topBtn5.textYOffset = -8F;
            this.topBtn5.UseVisualStyleBackColor = true;
            this.topBtn5.xOffset = 0F;
            this.topBtn5.yOffset = 0F;
            this.topBtn5.Click += new System.EventHandler(this.topBtn5_Click);
            // 
            // topBtn4
            // 
            this.topBtn4.BackgroundImage = CalvoRix.Properties.Resources.stealthLeftDisableBtn;
            this.topBtn4.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F);
            this.topBtn4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.topBtn4.glowWidth = 0F;
            this.topBtn4.Location = new System.Drawing.Point(681, 99);
            this.topBtn4.Name = "topBtn4";
            this.topBtn4.shadowColor = System.Drawing.Color.Black;
            this.topBtn4.Size = new System.Drawing.Size(80, 68);
            this.topBtn4.TabIndex = 71;
            this.topBtn4.Text = "Battery";
            this.topBtn4.textXOffset = 0F;
            this.topBtn4.textYOffset = 0F;
            this.topBtn4.UseVisualStyleBackColor = true;
            this.topBtn4.xOffset = 0F;
            this.topBtn4.yOffset = 0F;
            this.topBtn4.Click += new System.EventHandler(this.topBtn4_Click);
            // 
            // topBtn3
            // 
            this.topBtn3.BackgroundImage = CalvoRix.Properties.Resources.stealthLeftDisableBtn;
            this.topBtn3.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F);
            this.topBtn3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.topBtn3.glowWidth = 0F;
            this.topBtn3.Location = new System.Drawing.Point(583, 99);
            this.topBtn3.Name = "topBtn3";
            this.topBtn3.shadowColor = System.Drawing.Color.Black;
            this.topBtn3.Size = new System.Drawing.Size(80, 68);
            this.topBtn3.TabIndex = 70;
            this.topBtn3.Text = "V/W\r\nohm";
            this.topBtn3.textXOffset = 0F;
            this.topBtn3.textYOffset = -8F;
            this.topBtn3.UseVisualStyleBackColor = true;
            this.topBtn3.xOffset = 0F;
            this.topBtn3.yOffset = 0F;
            this.topBtn3.Click += new System.EventHandler(this.topBtn3_Click);
            // 
            // topBtn2
            // 
            this.topBtn2.BackgroundImage = CalvoRix.Properties.Resources.stealthLeftDisableBtn;
            this.topBtn2.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F);
            this.topBtn2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.topBtn2.glowWidth = 0F;
            this.topBtn2.Location = new System.Drawing.Point(487, 99);
            this.topBtn2.Name = "topBtn2";
            this.topBtn2.shadowColor = System.Drawing.Color.Black;
            this.topBtn2.Size = new System.Drawing.Size(80, 68);
            this.topBtn2.TabIndex = 69;
            this.topBtn2.Text = "Date\r\ntime";
            this.topBtn2.textXOffset = 0F;
            this.topBtn2.textYOffset = -8F;
            this.topBtn2.UseVisualStyleBackColor = true;
            this.topBtn2.xOffset = 0F;
            this.topBtn2.yOffset = 0F;
            this.topBtn2.Click += new System.EventHandler(this.topBtn2_Click);
            // 
            // topBtn1
            // 
            this.topBtn1.BackgroundImage = CalvoRix.Properties.Resources.stealthLeftDisableBtn;
            this.topBtn1.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F);
            this.topBtn1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.topBtn1.glowWidth = 0F;
            this.topBtn1.Location = new System.Drawing.Point(390, 99);
            this.topBtn1.Name = "topBtn1";
            this.topBtn1.shadowColor = System.Drawing.Color.Black;
            this.topBtn1.Size = new System.Drawing.Size(80, 68);
            this.topBtn1.TabIndex = 68;
            this.topBtn1.Text = " Puff \r\ncount";
            this.topBtn1.textXOffset = 0F;
            this.topBtn1.textYOffset = -8F;
            this.topBtn1.UseVisualStyleBackColor = true;
            this.topBtn1.xOffset = 0F;
            this.topBtn1.yOffset = 0F;
            this.topBtn1.Click += new System.EventHandler(this.topBtn1_Click);
            // 
            // titleTxt
            // 
            this.titleTxt.AutoSize = true;
            this.titleTxt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.titleTxt.Font = new System.Drawing.Font("Arial", Global.dpiRatio * 12.75F, System.Drawing.FontStyle.Bold);
            this.titleTxt.ForeColor = System.Drawing.Color.White;
            this.titleTxt.Location = new System.Drawing.Point(362, 32);
            this.titleTxt.Name = "titleTxt";
            this.titleTxt.Size = new System.Drawing.Size(114, 19);
            this.titleTxt.TabIndex = 59;
            this.titleTxt.Text = "Home Screen";
            // 
            // modifyBtn
            // 
            this.modifyBtn.BackgroundImage = CalvoRix.Properties.Resources.modifyBtn;
            this.modifyBtn.drawShadow = true;
            this.modifyBtn.FlatAppearance.BorderSize = 0;
            this.modifyBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.modifyBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F);
            this.modifyBtn.ForeColor = System.Drawing.Color.White;
            this.modifyBtn.glowWidth = 10F;
            this.modifyBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.modifyBtn.Location = new System.Drawing.Point(1176, 517);
            this.modifyBtn.Name = "modifyBtn";
            this.modifyBtn.shadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.modifyBtn.Size = new System.Drawing.Size(80, 30);
            this.modifyBtn.TabIndex = 58;
            this.modifyBtn.Text = "Modify";
            this.modifyBtn.textXOffset = 0F;
            this.modifyBtn.textYOffset = 0F;
            this.modifyBtn.UseVisualStyleBackColor = true;
            this.modifyBtn.xOffset = 2F;
            this.modifyBtn.yOffset = 2F;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = CalvoRix.Properties.Resources.screenSettingMainBg;
            this.pictureBox1.Location = new System.Drawing.Point(366, 76);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(612, 457);
            this.pictureBox1.TabIndex = 67;
            this.pictureBox1.TabStop = false;
            // 
            // HomeScr1Control
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.logoPic);
            this.Controls.Add(this.logoImportBtn);
            this.Controls.Add(this.bottomBtn4);
            this.Controls.Add(this.bottomBtn3);
            this.Controls.Add(this.bottomBtn1);
            this.Controls.Add(this.bottomBtn2);
            this.Controls.Add(this.bottomSelBtn);
            this.Controls.Add(this.topSelBtn4);
            this.Controls.Add(this.topSelBtn3);
            this.Controls.Add(this.topSelBtn2);
            this.Controls.Add(this.mainTxt);
            this.Controls.Add(this.topSelBtn1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.topBtn6);
            this.Controls.Add(this.topBtn5);
            this.Controls.Add(this.topBtn4);
            this.Controls.Add(this.topBtn3);
            this.Controls.Add(this.topBtn2);
            this.Controls.Add(this.topBtn1);
            this.Controls.Add(this.titleTxt);
            this.Controls.Add(this.modifyBtn);
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.Name = "HomeScr1Control";
            this.Size = new System.Drawing.Size(1280, 577);
            ((System.ComponentModel.ISupportInitialize)(this.logoPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private CustomButton modifyBtn;
        private System.Windows.Forms.Label titleTxt;
        private CustomButton mainTxt;
        private CustomButton topSelBtn1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private CustomButton topBtn6;
        private CustomButton topBtn5;
        private CustomButton topBtn4;
        private CustomButton topBtn3;
        private CustomButton topBtn2;
        private CustomButton topBtn1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private CustomButton topSelBtn2;
        private CustomButton topSelBtn3;
        private CustomButton topSelBtn4;
        private CustomButton bottomSelBtn;
        private CustomButton bottomBtn4;
        private CustomButton bottomBtn3;
        private CustomButton bottomBtn1;
        private CustomButton bottomBtn2;
        private CustomButton logoImportBtn;
        private System.Windows.Forms.PictureBox logoPic;

    }
}
