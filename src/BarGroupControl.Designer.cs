namespace CalvoRix
{
    partial class BarGroupControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.trick = new System.Windows.Forms.PictureBox();
            this.xTitle = new System.Windows.Forms.Label();
            this.bottleBtn = new CalvoRix.CustomButton();
            this.lineImg = new CalvoRix.TransImg();
            this.dataSlot5 = new CalvoRix.CustomButton();
            this.dataSlot4 = new CalvoRix.CustomButton();
            this.dataSlot3 = new CalvoRix.CustomButton();
            this.dataSlot2 = new CalvoRix.CustomButton();
            this.dataSlot1 = new CalvoRix.CustomButton();
            this.dataSlot6 = new CalvoRix.CustomButton();
            this.dataSlot7 = new CalvoRix.CustomButton();
            this.dataSlot8 = new CalvoRix.CustomButton();
            this.dataSlot9 = new CalvoRix.CustomButton();
            this.dataSlot10 = new CalvoRix.CustomButton();
            this.centerImg = new CalvoRix.TransImg();
            this.dropBtn = new CalvoRix.CustomButton();
            this.yTitle = new CalvoRix.VLabel();
            this.barControl10 = new CalvoRix.BarControl();
            this.barControl9 = new CalvoRix.BarControl();
            this.barControl8 = new CalvoRix.BarControl();
            this.barControl7 = new CalvoRix.BarControl();
            this.barControl6 = new CalvoRix.BarControl();
            this.barControl5 = new CalvoRix.BarControl();
            this.barControl4 = new CalvoRix.BarControl();
            this.barControl3 = new CalvoRix.BarControl();
            this.barControl2 = new CalvoRix.BarControl();
            this.barControl1 = new CalvoRix.BarControl();
            ((System.ComponentModel.ISupportInitialize)(this.trick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.centerImg)).BeginInit();
            this.SuspendLayout();
            // 
            // trick
            // 
            this.trick.Image = global::CalvoRix.Properties.Resources.trick;
            this.trick.Location = new System.Drawing.Point(65, 30);
            this.trick.Name = "trick";
            this.trick.Size = new System.Drawing.Size(19, 342);
            this.trick.TabIndex = 10;
            this.trick.TabStop = false;
            // 
            // xTitle
            // 
            this.xTitle.AutoSize = true;
            this.xTitle.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.xTitle.Location = new System.Drawing.Point(615, 417);
            this.xTitle.Name = "xTitle";
            this.xTitle.Size = new System.Drawing.Size(53, 16);
            this.xTitle.TabIndex = 11;
            this.xTitle.Text = "Second";
            // 
            // bottleBtn
            // 
            this.bottleBtn.BackgroundImage = global::CalvoRix.Properties.Resources.rvwBottle;
            this.bottleBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bottleBtn.glowWidth = 10F;
            this.bottleBtn.Location = new System.Drawing.Point(29, 282);
            this.bottleBtn.Name = "bottleBtn";
            this.bottleBtn.shadowColor = System.Drawing.Color.Black;
            this.bottleBtn.Size = new System.Drawing.Size(66, 30);
            this.bottleBtn.TabIndex = 25;
            this.bottleBtn.textXOffset = -5F;
            this.bottleBtn.textYOffset = 0F;
            this.bottleBtn.transparentBG = true;
            this.bottleBtn.UseVisualStyleBackColor = true;
            this.bottleBtn.Visible = false;
            this.bottleBtn.xOffset = 0F;
            this.bottleBtn.yOffset = 0F;
            // 
            // lineImg
            // 
            this.lineImg.BackgroundImage = global::CalvoRix.Properties.Resources.rvwWhiteLine;
            this.lineImg.Location = new System.Drawing.Point(90, 295);
            this.lineImg.Name = "lineImg";
            this.lineImg.Size = new System.Drawing.Size(1107, 1);
            this.lineImg.TabIndex = 27;
            this.lineImg.TabStop = false;
            this.lineImg.transparentAction = true;
            this.lineImg.Visible = false;
            // 
            // dataSlot5
            // 
            this.dataSlot5.BackgroundImage = global::CalvoRix.Properties.Resources.dataSlot;
            this.dataSlot5.Enabled = false;
            this.dataSlot5.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataSlot5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(111)))), ((int)(((byte)(24)))));
            this.dataSlot5.glowWidth = 10F;
            this.dataSlot5.Location = new System.Drawing.Point(566, 63);
            this.dataSlot5.Name = "dataSlot5";
            this.dataSlot5.shadowColor = System.Drawing.Color.Black;
            this.dataSlot5.Size = new System.Drawing.Size(38, 24);
            this.dataSlot5.TabIndex = 17;
            this.dataSlot5.Text = "0.0";
            this.dataSlot5.textXOffset = 0F;
            this.dataSlot5.textYOffset = 0F;
            this.dataSlot5.transparentBG = true;
            this.dataSlot5.UseVisualStyleBackColor = true;
            this.dataSlot5.xOffset = 0F;
            this.dataSlot5.yOffset = 0F;
            // 
            // dataSlot4
            // 
            this.dataSlot4.BackgroundImage = global::CalvoRix.Properties.Resources.dataSlot;
            this.dataSlot4.Enabled = false;
            this.dataSlot4.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataSlot4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(111)))), ((int)(((byte)(24)))));
            this.dataSlot4.glowWidth = 10F;
            this.dataSlot4.Location = new System.Drawing.Point(456, 63);
            this.dataSlot4.Name = "dataSlot4";
            this.dataSlot4.shadowColor = System.Drawing.Color.Black;
            this.dataSlot4.Size = new System.Drawing.Size(38, 24);
            this.dataSlot4.TabIndex = 16;
            this.dataSlot4.Text = "0.0";
            this.dataSlot4.textXOffset = 0F;
            this.dataSlot4.textYOffset = 0F;
            this.dataSlot4.transparentBG = true;
            this.dataSlot4.UseVisualStyleBackColor = true;
            this.dataSlot4.xOffset = 0F;
            this.dataSlot4.yOffset = 0F;
            // 
            // dataSlot3
            // 
            this.dataSlot3.BackgroundImage = global::CalvoRix.Properties.Resources.dataSlot;
            this.dataSlot3.Enabled = false;
            this.dataSlot3.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataSlot3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(111)))), ((int)(((byte)(24)))));
            this.dataSlot3.glowWidth = 10F;
            this.dataSlot3.Location = new System.Drawing.Point(346, 63);
            this.dataSlot3.Name = "dataSlot3";
            this.dataSlot3.shadowColor = System.Drawing.Color.Black;
            this.dataSlot3.Size = new System.Drawing.Size(38, 24);
            this.dataSlot3.TabIndex = 15;
            this.dataSlot3.Text = "0.0";
            this.dataSlot3.textXOffset = 0F;
            this.dataSlot3.textYOffset = 0F;
            this.dataSlot3.transparentBG = true;
            this.dataSlot3.UseVisualStyleBackColor = true;
            this.dataSlot3.xOffset = 0F;
            this.dataSlot3.yOffset = 0F;
            // 
            // dataSlot2
            // 
            this.dataSlot2.BackgroundImage = global::CalvoRix.Properties.Resources.dataSlot;
            this.dataSlot2.Enabled = false;
            this.dataSlot2.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataSlot2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(111)))), ((int)(((byte)(24)))));
            this.dataSlot2.glowWidth = 10F;
            this.dataSlot2.Location = new System.Drawing.Point(236, 63);
            this.dataSlot2.Name = "dataSlot2";
            this.dataSlot2.shadowColor = System.Drawing.Color.Black;
            this.dataSlot2.Size = new System.Drawing.Size(38, 24);
            this.dataSlot2.TabIndex = 14;
            this.dataSlot2.Text = "0.0";
            this.dataSlot2.textXOffset = 0F;
            this.dataSlot2.textYOffset = 0F;
            this.dataSlot2.transparentBG = true;
            this.dataSlot2.UseVisualStyleBackColor = true;
            this.dataSlot2.xOffset = 0F;
            this.dataSlot2.yOffset = 0F;
            // 
            // dataSlot1
            // 
            this.dataSlot1.BackgroundImage = global::CalvoRix.Properties.Resources.dataSlot;
            this.dataSlot1.Enabled = false;
            this.dataSlot1.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataSlot1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(111)))), ((int)(((byte)(24)))));
            this.dataSlot1.glowWidth = 10F;
            this.dataSlot1.Location = new System.Drawing.Point(126, 63);
            this.dataSlot1.Name = "dataSlot1";
            this.dataSlot1.shadowColor = System.Drawing.Color.Black;
            this.dataSlot1.Size = new System.Drawing.Size(38, 24);
            this.dataSlot1.TabIndex = 13;
            this.dataSlot1.Text = "0.0";
            this.dataSlot1.textXOffset = 0F;
            this.dataSlot1.textYOffset = 0F;
            this.dataSlot1.transparentBG = true;
            this.dataSlot1.UseVisualStyleBackColor = true;
            this.dataSlot1.xOffset = 0F;
            this.dataSlot1.yOffset = 0F;
            // 
            // dataSlot6
            // 
            this.dataSlot6.BackgroundImage = global::CalvoRix.Properties.Resources.dataSlot;
            this.dataSlot6.Enabled = false;
            this.dataSlot6.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataSlot6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(111)))), ((int)(((byte)(24)))));
            this.dataSlot6.glowWidth = 10F;
            this.dataSlot6.Location = new System.Drawing.Point(675, 63);
            this.dataSlot6.Name = "dataSlot6";
            this.dataSlot6.shadowColor = System.Drawing.Color.Black;
            this.dataSlot6.Size = new System.Drawing.Size(38, 24);
            this.dataSlot6.TabIndex = 18;
            this.dataSlot6.Text = "0.0";
            this.dataSlot6.textXOffset = 0F;
            this.dataSlot6.textYOffset = 0F;
            this.dataSlot6.transparentBG = true;
            this.dataSlot6.UseVisualStyleBackColor = true;
            this.dataSlot6.xOffset = 0F;
            this.dataSlot6.yOffset = 0F;
            // 
            // dataSlot7
            // 
            this.dataSlot7.BackgroundImage = global::CalvoRix.Properties.Resources.dataSlot;
            this.dataSlot7.Enabled = false;
            this.dataSlot7.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataSlot7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(111)))), ((int)(((byte)(24)))));
            this.dataSlot7.glowWidth = 10F;
            this.dataSlot7.Location = new System.Drawing.Point(785, 63);
            this.dataSlot7.Name = "dataSlot7";
            this.dataSlot7.shadowColor = System.Drawing.Color.Black;
            this.dataSlot7.Size = new System.Drawing.Size(38, 24);
            this.dataSlot7.TabIndex = 19;
            this.dataSlot7.Text = "0.0";
            this.dataSlot7.textXOffset = 0F;
            this.dataSlot7.textYOffset = 0F;
            this.dataSlot7.transparentBG = true;
            this.dataSlot7.UseVisualStyleBackColor = true;
            this.dataSlot7.xOffset = 0F;
            this.dataSlot7.yOffset = 0F;
            // 
            // dataSlot8
            // 
            this.dataSlot8.BackgroundImage = global::CalvoRix.Properties.Resources.dataSlot;
            this.dataSlot8.Enabled = false;
            this.dataSlot8.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataSlot8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(111)))), ((int)(((byte)(24)))));
            this.dataSlot8.glowWidth = 10F;
            this.dataSlot8.Location = new System.Drawing.Point(895, 63);
            this.dataSlot8.Name = "dataSlot8";
            this.dataSlot8.shadowColor = System.Drawing.Color.Black;
            this.dataSlot8.Size = new System.Drawing.Size(38, 24);
            this.dataSlot8.TabIndex = 20;
            this.dataSlot8.Text = "0.0";
            this.dataSlot8.textXOffset = 0F;
            this.dataSlot8.textYOffset = 0F;
            this.dataSlot8.transparentBG = true;
            this.dataSlot8.UseVisualStyleBackColor = true;
            this.dataSlot8.xOffset = 0F;
            this.dataSlot8.yOffset = 0F;
            // 
            // dataSlot9
            // 
            this.dataSlot9.BackgroundImage = global::CalvoRix.Properties.Resources.dataSlot;
            this.dataSlot9.Enabled = false;
            this.dataSlot9.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataSlot9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(111)))), ((int)(((byte)(24)))));
            this.dataSlot9.glowWidth = 10F;
            this.dataSlot9.Location = new System.Drawing.Point(1006, 63);
            this.dataSlot9.Name = "dataSlot9";
            this.dataSlot9.shadowColor = System.Drawing.Color.Black;
            this.dataSlot9.Size = new System.Drawing.Size(38, 24);
            this.dataSlot9.TabIndex = 21;
            this.dataSlot9.Text = "0.0";
            this.dataSlot9.textXOffset = 0F;
            this.dataSlot9.textYOffset = 0F;
            this.dataSlot9.transparentBG = true;
            this.dataSlot9.UseVisualStyleBackColor = true;
            this.dataSlot9.xOffset = 0F;
            this.dataSlot9.yOffset = 0F;
            // 
            // dataSlot10
            // 
            this.dataSlot10.BackgroundImage = global::CalvoRix.Properties.Resources.dataSlot;
            this.dataSlot10.Enabled = false;
            this.dataSlot10.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataSlot10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(111)))), ((int)(((byte)(24)))));
            this.dataSlot10.glowWidth = 10F;
            this.dataSlot10.Location = new System.Drawing.Point(1116, 63);
            this.dataSlot10.Name = "dataSlot10";
            this.dataSlot10.shadowColor = System.Drawing.Color.Black;
            this.dataSlot10.Size = new System.Drawing.Size(38, 24);
            this.dataSlot10.TabIndex = 22;
            this.dataSlot10.Text = "0.0";
            this.dataSlot10.textXOffset = 0F;
            this.dataSlot10.textYOffset = 0F;
            this.dataSlot10.transparentBG = true;
            this.dataSlot10.UseVisualStyleBackColor = true;
            this.dataSlot10.xOffset = 0F;
            this.dataSlot10.yOffset = 0F;
            // 
            // centerImg
            // 
            this.centerImg.BackgroundImage = global::CalvoRix.Properties.Resources.rvwCenterCircle;
            this.centerImg.Location = new System.Drawing.Point(283, 172);
            this.centerImg.Name = "centerImg";
            this.centerImg.Size = new System.Drawing.Size(20, 20);
            this.centerImg.TabIndex = 26;
            this.centerImg.TabStop = false;
            this.centerImg.transparentAction = true;
            this.centerImg.transparentBG = true;
            this.centerImg.Visible = false;
            // 
            // dropBtn
            // 
            this.dropBtn.BackgroundImage = global::CalvoRix.Properties.Resources.rvwDropL;
            this.dropBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dropBtn.glowWidth = 10F;
            this.dropBtn.Location = new System.Drawing.Point(337, 372);
            this.dropBtn.Name = "dropBtn";
            this.dropBtn.shadowColor = System.Drawing.Color.Black;
            this.dropBtn.Size = new System.Drawing.Size(56, 65);
            this.dropBtn.TabIndex = 24;
            this.dropBtn.textXOffset = 0F;
            this.dropBtn.textYOffset = 0F;
            this.dropBtn.transparentBG = true;
            this.dropBtn.UseVisualStyleBackColor = true;
            this.dropBtn.Visible = false;
            this.dropBtn.xOffset = 0F;
            this.dropBtn.yOffset = 0F;
            // 
            // yTitle
            // 
            this.yTitle.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.yTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.yTitle.Location = new System.Drawing.Point(-18, 153);
            this.yTitle.Name = "yTitle";
            this.yTitle.NewText = "Wattage";
            this.yTitle.RotateAngle = -90;
            this.yTitle.Size = new System.Drawing.Size(42, 125);
            this.yTitle.TabIndex = 12;
            // 
            // barControl10
            // 
            this.barControl10.BarHeight = 100;
            this.barControl10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(184)))), ((int)(((byte)(255)))));
            this.barControl10.Image = global::CalvoRix.Properties.Resources.dashline;
            this.barControl10.Image0 = global::CalvoRix.Properties.Resources.dashline;
            this.barControl10.Image1 = global::CalvoRix.Properties.Resources.dashline1;
            this.barControl10.Image2 = global::CalvoRix.Properties.Resources.dashline2;
            this.barControl10.Location = new System.Drawing.Point(1080, 30);
            this.barControl10.Name = "barControl10";
            this.barControl10.Size = new System.Drawing.Size(110, 336);
            this.barControl10.State = 0;
            this.barControl10.TabIndex = 9;
            this.barControl10.Text = "barControl10";
            this.barControl10.UseVisualStyleBackColor = true;
            // 
            // barControl9
            // 
            this.barControl9.BarHeight = 100;
            this.barControl9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(215)))), ((int)(((byte)(255)))));
            this.barControl9.Image = global::CalvoRix.Properties.Resources.dashline;
            this.barControl9.Image0 = global::CalvoRix.Properties.Resources.dashline;
            this.barControl9.Image1 = global::CalvoRix.Properties.Resources.dashline1;
            this.barControl9.Image2 = global::CalvoRix.Properties.Resources.dashline2;
            this.barControl9.Location = new System.Drawing.Point(970, 30);
            this.barControl9.Name = "barControl9";
            this.barControl9.Size = new System.Drawing.Size(110, 336);
            this.barControl9.State = 0;
            this.barControl9.TabIndex = 8;
            this.barControl9.Text = "barControl9";
            this.barControl9.UseVisualStyleBackColor = true;
            // 
            // barControl8
            // 
            this.barControl8.BarHeight = 100;
            this.barControl8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(184)))), ((int)(((byte)(255)))));
            this.barControl8.Image = global::CalvoRix.Properties.Resources.dashline;
            this.barControl8.Image0 = global::CalvoRix.Properties.Resources.dashline;
            this.barControl8.Image1 = global::CalvoRix.Properties.Resources.dashline1;
            this.barControl8.Image2 = global::CalvoRix.Properties.Resources.dashline2;
            this.barControl8.Location = new System.Drawing.Point(860, 30);
            this.barControl8.Name = "barControl8";
            this.barControl8.Size = new System.Drawing.Size(110, 336);
            this.barControl8.State = 0;
            this.barControl8.TabIndex = 7;
            this.barControl8.Text = "barControl8";
            this.barControl8.UseVisualStyleBackColor = true;
            // 
            // barControl7
            // 
            this.barControl7.BarHeight = 100;
            this.barControl7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(215)))), ((int)(((byte)(255)))));
            this.barControl7.Image = global::CalvoRix.Properties.Resources.dashline;
            this.barControl7.Image0 = global::CalvoRix.Properties.Resources.dashline;
            this.barControl7.Image1 = global::CalvoRix.Properties.Resources.dashline1;
            this.barControl7.Image2 = global::CalvoRix.Properties.Resources.dashline2;
            this.barControl7.Location = new System.Drawing.Point(750, 30);
            this.barControl7.Name = "barControl7";
            this.barControl7.Size = new System.Drawing.Size(110, 336);
            this.barControl7.State = 0;
            this.barControl7.TabIndex = 6;
            this.barControl7.Text = "barControl7";
            this.barControl7.UseVisualStyleBackColor = true;
            // 
            // barControl6
            // 
            this.barControl6.BarHeight = 100;
            this.barControl6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(184)))), ((int)(((byte)(255)))));
            this.barControl6.Image = global::CalvoRix.Properties.Resources.dashline;
            this.barControl6.Image0 = global::CalvoRix.Properties.Resources.dashline;
            this.barControl6.Image1 = global::CalvoRix.Properties.Resources.dashline1;
            this.barControl6.Image2 = global::CalvoRix.Properties.Resources.dashline2;
            this.barControl6.Location = new System.Drawing.Point(640, 30);
            this.barControl6.Name = "barControl6";
            this.barControl6.Size = new System.Drawing.Size(110, 336);
            this.barControl6.State = 0;
            this.barControl6.TabIndex = 5;
            this.barControl6.Text = "barControl6";
            this.barControl6.UseVisualStyleBackColor = true;
            // 
            // barControl5
            // 
            this.barControl5.BarHeight = 100;
            this.barControl5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(215)))), ((int)(((byte)(255)))));
            this.barControl5.Image = global::CalvoRix.Properties.Resources.dashline;
            this.barControl5.Image0 = global::CalvoRix.Properties.Resources.dashline;
            this.barControl5.Image1 = global::CalvoRix.Properties.Resources.dashline1;
            this.barControl5.Image2 = global::CalvoRix.Properties.Resources.dashline2;
            this.barControl5.Location = new System.Drawing.Point(530, 30);
            this.barControl5.Name = "barControl5";
            this.barControl5.Size = new System.Drawing.Size(110, 336);
            this.barControl5.State = 0;
            this.barControl5.TabIndex = 4;
            this.barControl5.Text = "barControl5";
            this.barControl5.UseVisualStyleBackColor = true;
            // 
            // barControl4
            // 
            this.barControl4.BarHeight = 100;
            this.barControl4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(184)))), ((int)(((byte)(255)))));
            this.barControl4.Image = global::CalvoRix.Properties.Resources.dashline;
            this.barControl4.Image0 = global::CalvoRix.Properties.Resources.dashline;
            this.barControl4.Image1 = global::CalvoRix.Properties.Resources.dashline1;
            this.barControl4.Image2 = global::CalvoRix.Properties.Resources.dashline2;
            this.barControl4.Location = new System.Drawing.Point(420, 30);
            this.barControl4.Name = "barControl4";
            this.barControl4.Size = new System.Drawing.Size(110, 336);
            this.barControl4.State = 0;
            this.barControl4.TabIndex = 3;
            this.barControl4.Text = "barControl4";
            this.barControl4.UseVisualStyleBackColor = true;
            // 
            // barControl3
            // 
            this.barControl3.BarHeight = 100;
            this.barControl3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(215)))), ((int)(((byte)(255)))));
            this.barControl3.Image = global::CalvoRix.Properties.Resources.dashline;
            this.barControl3.Image0 = global::CalvoRix.Properties.Resources.dashline;
            this.barControl3.Image1 = global::CalvoRix.Properties.Resources.dashline1;
            this.barControl3.Image2 = global::CalvoRix.Properties.Resources.dashline2;
            this.barControl3.Location = new System.Drawing.Point(310, 30);
            this.barControl3.Name = "barControl3";
            this.barControl3.Size = new System.Drawing.Size(110, 336);
            this.barControl3.State = 0;
            this.barControl3.TabIndex = 2;
            this.barControl3.Text = "barControl3";
            this.barControl3.UseVisualStyleBackColor = true;
            // 
            // barControl2
            // 
            this.barControl2.BarHeight = 100;
            this.barControl2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(184)))), ((int)(((byte)(255)))));
            this.barControl2.Image = global::CalvoRix.Properties.Resources.dashline;
            this.barControl2.Image0 = global::CalvoRix.Properties.Resources.dashline;
            this.barControl2.Image1 = global::CalvoRix.Properties.Resources.dashline1;
            this.barControl2.Image2 = global::CalvoRix.Properties.Resources.dashline2;
            this.barControl2.Location = new System.Drawing.Point(200, 30);
            this.barControl2.Name = "barControl2";
            this.barControl2.Size = new System.Drawing.Size(110, 336);
            this.barControl2.State = 0;
            this.barControl2.TabIndex = 1;
            this.barControl2.Text = "barControl2";
            this.barControl2.UseVisualStyleBackColor = true;
            // 
            // barControl1
            // 
            this.barControl1.BarHeight = 100;
            this.barControl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(215)))), ((int)(((byte)(255)))));
            this.barControl1.Image = global::CalvoRix.Properties.Resources.dashline;
            this.barControl1.Image0 = global::CalvoRix.Properties.Resources.dashline;
            this.barControl1.Image1 = global::CalvoRix.Properties.Resources.dashline1;
            this.barControl1.Image2 = global::CalvoRix.Properties.Resources.dashline2;
            this.barControl1.Location = new System.Drawing.Point(90, 30);
            this.barControl1.Name = "barControl1";
            this.barControl1.Size = new System.Drawing.Size(110, 336);
            this.barControl1.State = 0;
            this.barControl1.TabIndex = 0;
            this.barControl1.Text = "barControl1";
            this.barControl1.UseVisualStyleBackColor = true;
            // 
            // BarGroupControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.bottleBtn);
            this.Controls.Add(this.lineImg);
            this.Controls.Add(this.dataSlot5);
            this.Controls.Add(this.dataSlot4);
            this.Controls.Add(this.dataSlot3);
            this.Controls.Add(this.dataSlot2);
            this.Controls.Add(this.dataSlot1);
            this.Controls.Add(this.dataSlot6);
            this.Controls.Add(this.dataSlot7);
            this.Controls.Add(this.dataSlot8);
            this.Controls.Add(this.dataSlot9);
            this.Controls.Add(this.dataSlot10);
            this.Controls.Add(this.centerImg);
            this.Controls.Add(this.dropBtn);
            this.Controls.Add(this.yTitle);
            this.Controls.Add(this.xTitle);
            this.Controls.Add(this.trick);
            this.Controls.Add(this.barControl10);
            this.Controls.Add(this.barControl9);
            this.Controls.Add(this.barControl8);
            this.Controls.Add(this.barControl7);
            this.Controls.Add(this.barControl6);
            this.Controls.Add(this.barControl5);
            this.Controls.Add(this.barControl4);
            this.Controls.Add(this.barControl3);
            this.Controls.Add(this.barControl2);
            this.Controls.Add(this.barControl1);
            this.DoubleBuffered = true;
            this.Name = "BarGroupControl";
            this.Size = new System.Drawing.Size(1210, 446);
            ((System.ComponentModel.ISupportInitialize)(this.trick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.centerImg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BarControl barControl1;
        private BarControl barControl2;
        private BarControl barControl3;
        private BarControl barControl4;
        private BarControl barControl5;
        private BarControl barControl6;
        private BarControl barControl7;
        private BarControl barControl8;
        private BarControl barControl9;
        private BarControl barControl10;
        private System.Windows.Forms.PictureBox trick;
        private System.Windows.Forms.Label xTitle;
        private VLabel yTitle;
        private CustomButton dataSlot1;
        private CustomButton dataSlot2;
        private CustomButton dataSlot3;
        private CustomButton dataSlot4;
        private CustomButton dataSlot5;
        private CustomButton dataSlot6;
        private CustomButton dataSlot7;
        private CustomButton dataSlot8;
        private CustomButton dataSlot9;
        private CustomButton dataSlot10;
        private CustomButton dropBtn;
        private CustomButton bottleBtn;
        private TransImg centerImg;
        private TransImg lineImg;
    }
}
