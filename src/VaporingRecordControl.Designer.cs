namespace CalvoRix
{
    partial class VaporingRecordControl
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VaporingRecordControl));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.deviceSelectControl1 = new DeviceSelectControl();
            this.annoationControl1 = new AnnoationControl();
            this.datePickerControl1 = new DatePickerControl();
            this.sliderMinusBtn = new CustomButton();
            this.sliderAddBtn = new CustomButton();
            this.slider1 = new Slider();
            this.exportBtn = new CustomButton();
            this.sourceBtn = new CustomButton();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dayBtn = new CustomButton();
            this.monthBtn = new CustomButton();
            this.weekBtn = new CustomButton();
            this.byPuffsBtn = new CustomButton();
            this.byEnergyBtn = new CustomButton();
            this.byTimeBtn = new CustomButton();
            this.searchBtn = new CustomButton();
            this.endBtn = new CustomButton();
            this.label2 = new System.Windows.Forms.Label();
            this.startBtn = new CustomButton();
            this.label1 = new System.Windows.Forms.Label();
            this.resistanceBtn = new CustomButton();
            this.timeBtn = new CustomButton();
            this.voltageBtn = new CustomButton();
            this.powerBtn = new CustomButton();
            this.averageValTxt = new System.Windows.Forms.Label();
            this.averageTxt = new System.Windows.Forms.Label();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox2
            // 
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox2.Location = new System.Drawing.Point(1061, 36);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(82, 19);
            this.textBox2.TabIndex = 51;
            this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(907, 36);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(82, 19);
            this.textBox1.TabIndex = 50;
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // deviceSelectControl1
            // 
            this.deviceSelectControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("deviceSelectControl1.BackgroundImage")));
            this.deviceSelectControl1.Location = new System.Drawing.Point(803, 207);
            this.deviceSelectControl1.Name = "deviceSelectControl1";
            this.deviceSelectControl1.Size = new System.Drawing.Size(335, 320);
            this.deviceSelectControl1.TabIndex = 49;
            this.deviceSelectControl1.Visible = false;
            // 
            // annoationControl1
            // 
            this.annoationControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("annoationControl1.BackgroundImage")));
            this.annoationControl1.Location = new System.Drawing.Point(137, 134);
            this.annoationControl1.Name = "annoationControl1";
            this.annoationControl1.Size = new System.Drawing.Size(164, 105);
            this.annoationControl1.TabIndex = 48;
            this.annoationControl1.Visible = false;
            // 
            // datePickerControl1
            // 
            this.datePickerControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("datePickerControl1.BackgroundImage")));
            this.datePickerControl1.Location = new System.Drawing.Point(733, 63);
            this.datePickerControl1.Margin = new System.Windows.Forms.Padding(0);
            this.datePickerControl1.Name = "datePickerControl1";
            this.datePickerControl1.Size = new System.Drawing.Size(270, 193);
            this.datePickerControl1.TabIndex = 47;
            this.datePickerControl1.Visible = false;
            // 
            // sliderMinusBtn
            // 
            this.sliderMinusBtn.BackgroundImage = global::CalvoRix.Properties.Resources.sliderMinusBtn;
            this.sliderMinusBtn.FlatAppearance.BorderSize = 0;
            this.sliderMinusBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sliderMinusBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sliderMinusBtn.ForeColor = System.Drawing.Color.Black;
            this.sliderMinusBtn.glowWidth = 10F;
            this.sliderMinusBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sliderMinusBtn.Location = new System.Drawing.Point(1218, 504);
            this.sliderMinusBtn.Name = "sliderMinusBtn";
            this.sliderMinusBtn.shadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.sliderMinusBtn.Size = new System.Drawing.Size(16, 16);
            this.sliderMinusBtn.TabIndex = 46;
            this.sliderMinusBtn.textXOffset = 0F;
            this.sliderMinusBtn.textYOffset = 0F;
            this.sliderMinusBtn.UseVisualStyleBackColor = true;
            this.sliderMinusBtn.Visible = false;
            this.sliderMinusBtn.xOffset = 2F;
            this.sliderMinusBtn.yOffset = 2F;
            this.sliderMinusBtn.Click += new System.EventHandler(this.sliderMinusBtn_Click);
            // 
            // sliderAddBtn
            // 
            this.sliderAddBtn.BackgroundImage = global::CalvoRix.Properties.Resources.sliderAddBtn;
            this.sliderAddBtn.FlatAppearance.BorderSize = 0;
            this.sliderAddBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sliderAddBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sliderAddBtn.ForeColor = System.Drawing.Color.Black;
            this.sliderAddBtn.glowWidth = 10F;
            this.sliderAddBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sliderAddBtn.Location = new System.Drawing.Point(1059, 504);
            this.sliderAddBtn.Name = "sliderAddBtn";
            this.sliderAddBtn.shadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.sliderAddBtn.Size = new System.Drawing.Size(16, 16);
            this.sliderAddBtn.TabIndex = 45;
            this.sliderAddBtn.textXOffset = 0F;
            this.sliderAddBtn.textYOffset = 0F;
            this.sliderAddBtn.UseVisualStyleBackColor = true;
            this.sliderAddBtn.Visible = false;
            this.sliderAddBtn.xOffset = 2F;
            this.sliderAddBtn.yOffset = 2F;
            this.sliderAddBtn.Click += new System.EventHandler(this.sliderAddBtn_Click);
            // 
            // slider1
            // 
            this.slider1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.slider1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("slider1.BackgroundImage")));
            this.slider1.BarColor = System.Drawing.Color.Black;
            this.slider1.BarWidth = 2;
            this.slider1.Location = new System.Drawing.Point(1076, 508);
            this.slider1.Maximum = 15;
            this.slider1.Name = "slider1";
            this.slider1.Size = new System.Drawing.Size(142, 8);
            this.slider1.TabIndex = 44;
            this.slider1.TickFrequency = 15;
            this.slider1.Visible = false;
            // 
            // exportBtn
            // 
            this.exportBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(190)))), ((int)(((byte)(231)))));
            this.exportBtn.BackgroundImage = global::CalvoRix.Properties.Resources.ImportBtn;
            this.exportBtn.drawShadow = true;
            this.exportBtn.FlatAppearance.BorderSize = 0;
            this.exportBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.exportBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exportBtn.ForeColor = System.Drawing.Color.Black;
            this.exportBtn.glowWidth = 10F;
            this.exportBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.exportBtn.Location = new System.Drawing.Point(1158, 533);
            this.exportBtn.Name = "exportBtn";
            this.exportBtn.shadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.exportBtn.Size = new System.Drawing.Size(76, 26);
            this.exportBtn.TabIndex = 42;
            this.exportBtn.Text = "Export";
            this.exportBtn.textXOffset = 0F;
            this.exportBtn.textYOffset = 0F;
            this.exportBtn.UseVisualStyleBackColor = false;
            this.exportBtn.xOffset = 2F;
            this.exportBtn.yOffset = 2F;
            // 
            // sourceBtn
            // 
            this.sourceBtn.BackgroundImage = global::CalvoRix.Properties.Resources.sourceBtn;
            this.sourceBtn.drawShadow = true;
            this.sourceBtn.FlatAppearance.BorderSize = 0;
            this.sourceBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sourceBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourceBtn.ForeColor = System.Drawing.Color.Black;
            this.sourceBtn.glowWidth = 10F;
            this.sourceBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sourceBtn.Location = new System.Drawing.Point(1032, 533);
            this.sourceBtn.Name = "sourceBtn";
            this.sourceBtn.shadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.sourceBtn.Size = new System.Drawing.Size(106, 26);
            this.sourceBtn.TabIndex = 41;
            this.sourceBtn.Text = "Source";
            this.sourceBtn.textXOffset = 0F;
            this.sourceBtn.textYOffset = 0F;
            this.sourceBtn.UseVisualStyleBackColor = true;
            this.sourceBtn.xOffset = 2F;
            this.sourceBtn.yOffset = 2F;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(164)))), ((int)(((byte)(95)))));
            this.label5.Location = new System.Drawing.Point(240, 534);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 16);
            this.label5.TabIndex = 40;
            this.label5.Text = "high";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(214)))), ((int)(((byte)(104)))));
            this.label4.Location = new System.Drawing.Point(155, 534);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 16);
            this.label4.TabIndex = 39;
            this.label4.Text = "medium";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(190)))), ((int)(((byte)(231)))));
            this.label3.Location = new System.Drawing.Point(91, 534);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 16);
            this.label3.TabIndex = 38;
            this.label3.Text = "low";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::CalvoRix.Properties.Resources.orangeFace;
            this.pictureBox3.Location = new System.Drawing.Point(243, 503);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(28, 28);
            this.pictureBox3.TabIndex = 37;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::CalvoRix.Properties.Resources.yellowFace;
            this.pictureBox2.Location = new System.Drawing.Point(168, 503);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(28, 28);
            this.pictureBox2.TabIndex = 36;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::CalvoRix.Properties.Resources.blueFace;
            this.pictureBox1.Location = new System.Drawing.Point(93, 503);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(28, 28);
            this.pictureBox1.TabIndex = 35;
            this.pictureBox1.TabStop = false;
            // 
            // dayBtn
            // 
            this.dayBtn.BackgroundImage = global::CalvoRix.Properties.Resources.dayBtnOn;
            this.dayBtn.drawShadow = true;
            this.dayBtn.FlatAppearance.BorderSize = 0;
            this.dayBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dayBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dayBtn.ForeColor = System.Drawing.Color.White;
            this.dayBtn.glowWidth = 10F;
            this.dayBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dayBtn.Location = new System.Drawing.Point(1032, 108);
            this.dayBtn.Name = "dayBtn";
            this.dayBtn.shadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dayBtn.Size = new System.Drawing.Size(69, 28);
            this.dayBtn.TabIndex = 34;
            this.dayBtn.Text = "Day";
            this.dayBtn.textXOffset = 0F;
            this.dayBtn.textYOffset = 0F;
            this.dayBtn.UseVisualStyleBackColor = true;
            this.dayBtn.xOffset = 2F;
            this.dayBtn.yOffset = 2F;
            this.dayBtn.Click += new System.EventHandler(this.dayBtn_Click);
            // 
            // monthBtn
            // 
            this.monthBtn.BackgroundImage = global::CalvoRix.Properties.Resources.monthBtnOff;
            this.monthBtn.FlatAppearance.BorderSize = 0;
            this.monthBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.monthBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monthBtn.ForeColor = System.Drawing.Color.Black;
            this.monthBtn.glowWidth = 10F;
            this.monthBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.monthBtn.Location = new System.Drawing.Point(1168, 108);
            this.monthBtn.Name = "monthBtn";
            this.monthBtn.shadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.monthBtn.Size = new System.Drawing.Size(68, 26);
            this.monthBtn.TabIndex = 33;
            this.monthBtn.Text = "Month";
            this.monthBtn.textXOffset = 0F;
            this.monthBtn.textYOffset = 0F;
            this.monthBtn.UseVisualStyleBackColor = true;
            this.monthBtn.xOffset = 2F;
            this.monthBtn.yOffset = 2F;
            // 
            // weekBtn
            // 
            this.weekBtn.BackgroundImage = global::CalvoRix.Properties.Resources.weekBtnOff;
            this.weekBtn.drawShadow = true;
            this.weekBtn.FlatAppearance.BorderSize = 0;
            this.weekBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.weekBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.weekBtn.ForeColor = System.Drawing.Color.Black;
            this.weekBtn.glowWidth = 10F;
            this.weekBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.weekBtn.Location = new System.Drawing.Point(1101, 109);
            this.weekBtn.Name = "weekBtn";
            this.weekBtn.shadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.weekBtn.Size = new System.Drawing.Size(67, 26);
            this.weekBtn.TabIndex = 32;
            this.weekBtn.Text = "Week";
            this.weekBtn.textXOffset = 0F;
            this.weekBtn.textYOffset = 0F;
            this.weekBtn.UseVisualStyleBackColor = true;
            this.weekBtn.xOffset = 2F;
            this.weekBtn.yOffset = 2F;
            this.weekBtn.Click += new System.EventHandler(this.weekBtn_Click);
            // 
            // byPuffsBtn
            // 
            this.byPuffsBtn.BackgroundImage = global::CalvoRix.Properties.Resources.byPuffOn;
            this.byPuffsBtn.drawShadow = true;
            this.byPuffsBtn.FlatAppearance.BorderSize = 0;
            this.byPuffsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.byPuffsBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.byPuffsBtn.ForeColor = System.Drawing.Color.White;
            this.byPuffsBtn.glowWidth = 10F;
            this.byPuffsBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.byPuffsBtn.Location = new System.Drawing.Point(60, 108);
            this.byPuffsBtn.Name = "byPuffsBtn";
            this.byPuffsBtn.shadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.byPuffsBtn.Size = new System.Drawing.Size(61, 29);
            this.byPuffsBtn.TabIndex = 31;
            this.byPuffsBtn.Text = "By puff";
            this.byPuffsBtn.textXOffset = 0F;
            this.byPuffsBtn.textYOffset = 0F;
            this.byPuffsBtn.UseVisualStyleBackColor = true;
            this.byPuffsBtn.xOffset = 2F;
            this.byPuffsBtn.yOffset = 2F;
            this.byPuffsBtn.Click += new System.EventHandler(this.byPuffsBtn_Click);
            // 
            // byEnergyBtn
            // 
            this.byEnergyBtn.BackgroundImage = global::CalvoRix.Properties.Resources.byEnergyOff;
            this.byEnergyBtn.drawShadow = true;
            this.byEnergyBtn.FlatAppearance.BorderSize = 0;
            this.byEnergyBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.byEnergyBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.byEnergyBtn.ForeColor = System.Drawing.Color.Black;
            this.byEnergyBtn.glowWidth = 10F;
            this.byEnergyBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.byEnergyBtn.Location = new System.Drawing.Point(182, 108);
            this.byEnergyBtn.Name = "byEnergyBtn";
            this.byEnergyBtn.shadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.byEnergyBtn.Size = new System.Drawing.Size(61, 29);
            this.byEnergyBtn.TabIndex = 30;
            this.byEnergyBtn.Text = "By energy";
            this.byEnergyBtn.textXOffset = 0F;
            this.byEnergyBtn.textYOffset = 0F;
            this.byEnergyBtn.UseVisualStyleBackColor = true;
            this.byEnergyBtn.xOffset = 2F;
            this.byEnergyBtn.yOffset = 2F;
            this.byEnergyBtn.Click += new System.EventHandler(this.byEnergyBtn_Click);
            // 
            // byTimeBtn
            // 
            this.byTimeBtn.BackgroundImage = global::CalvoRix.Properties.Resources.byTimeOff;
            this.byTimeBtn.drawShadow = true;
            this.byTimeBtn.FlatAppearance.BorderSize = 0;
            this.byTimeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.byTimeBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.byTimeBtn.ForeColor = System.Drawing.Color.Black;
            this.byTimeBtn.glowWidth = 10F;
            this.byTimeBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.byTimeBtn.Location = new System.Drawing.Point(121, 108);
            this.byTimeBtn.Name = "byTimeBtn";
            this.byTimeBtn.shadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.byTimeBtn.Size = new System.Drawing.Size(61, 29);
            this.byTimeBtn.TabIndex = 29;
            this.byTimeBtn.Text = "By time";
            this.byTimeBtn.textXOffset = 0F;
            this.byTimeBtn.textYOffset = 0F;
            this.byTimeBtn.UseVisualStyleBackColor = true;
            this.byTimeBtn.xOffset = 2F;
            this.byTimeBtn.yOffset = 2F;
            this.byTimeBtn.Click += new System.EventHandler(this.byTimeBtn_Click);
            // 
            // searchBtn
            // 
            this.searchBtn.BackgroundImage = global::CalvoRix.Properties.Resources.searchBtn;
            this.searchBtn.drawShadow = true;
            this.searchBtn.FlatAppearance.BorderSize = 0;
            this.searchBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.searchBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.searchBtn.ForeColor = System.Drawing.Color.White;
            this.searchBtn.glowWidth = 10F;
            this.searchBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.searchBtn.Location = new System.Drawing.Point(1176, 32);
            this.searchBtn.Name = "searchBtn";
            this.searchBtn.shadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.searchBtn.Size = new System.Drawing.Size(76, 26);
            this.searchBtn.TabIndex = 28;
            this.searchBtn.Text = "Search";
            this.searchBtn.textXOffset = 0F;
            this.searchBtn.textYOffset = 0F;
            this.searchBtn.UseVisualStyleBackColor = true;
            this.searchBtn.xOffset = 2F;
            this.searchBtn.yOffset = 2F;
            // 
            // endBtn
            // 
            this.endBtn.BackgroundImage = global::CalvoRix.Properties.Resources.calenderBtn;
            this.endBtn.FlatAppearance.BorderSize = 0;
            this.endBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.endBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.endBtn.ForeColor = System.Drawing.Color.Black;
            this.endBtn.glowWidth = 10F;
            this.endBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.endBtn.Location = new System.Drawing.Point(1059, 32);
            this.endBtn.Name = "endBtn";
            this.endBtn.shadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.endBtn.Size = new System.Drawing.Size(98, 26);
            this.endBtn.TabIndex = 27;
            this.endBtn.Text = "99-99-99";
            this.endBtn.textXOffset = 0F;
            this.endBtn.textYOffset = 2F;
            this.endBtn.UseVisualStyleBackColor = true;
            this.endBtn.xOffset = 2F;
            this.endBtn.yOffset = 2F;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(1008, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 23);
            this.label2.TabIndex = 26;
            this.label2.Text = "End";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // startBtn
            // 
            this.startBtn.BackgroundImage = global::CalvoRix.Properties.Resources.calenderBtn;
            this.startBtn.FlatAppearance.BorderSize = 0;
            this.startBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.startBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startBtn.ForeColor = System.Drawing.Color.Black;
            this.startBtn.glowWidth = 10F;
            this.startBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.startBtn.Location = new System.Drawing.Point(905, 32);
            this.startBtn.Name = "startBtn";
            this.startBtn.shadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.startBtn.Size = new System.Drawing.Size(98, 26);
            this.startBtn.TabIndex = 25;
            this.startBtn.Text = "99-99-99";
            this.startBtn.textXOffset = 0F;
            this.startBtn.textYOffset = 2F;
            this.startBtn.UseVisualStyleBackColor = true;
            this.startBtn.xOffset = 2F;
            this.startBtn.yOffset = 2F;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(859, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 23);
            this.label1.TabIndex = 24;
            this.label1.Text = "Start\r\n";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // resistanceBtn
            // 
            this.resistanceBtn.BackgroundImage = global::CalvoRix.Properties.Resources.rvwBtnOff;
            this.resistanceBtn.drawShadow = true;
            this.resistanceBtn.FlatAppearance.BorderSize = 0;
            this.resistanceBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.resistanceBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.resistanceBtn.ForeColor = System.Drawing.Color.Black;
            this.resistanceBtn.glowWidth = 10F;
            this.resistanceBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.resistanceBtn.Location = new System.Drawing.Point(706, 29);
            this.resistanceBtn.Name = "resistanceBtn";
            this.resistanceBtn.shadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.resistanceBtn.Size = new System.Drawing.Size(147, 32);
            this.resistanceBtn.TabIndex = 23;
            this.resistanceBtn.Text = "Atomizer resistance";
            this.resistanceBtn.textXOffset = 0F;
            this.resistanceBtn.textYOffset = 0F;
            this.resistanceBtn.UseVisualStyleBackColor = true;
            this.resistanceBtn.xOffset = 2F;
            this.resistanceBtn.yOffset = 2F;
            this.resistanceBtn.Click += new System.EventHandler(this.resistanceBtn_Click);
            // 
            // timeBtn
            // 
            this.timeBtn.BackgroundImage = global::CalvoRix.Properties.Resources.vwBtnOff;
            this.timeBtn.drawShadow = true;
            this.timeBtn.FlatAppearance.BorderSize = 0;
            this.timeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.timeBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timeBtn.ForeColor = System.Drawing.Color.Black;
            this.timeBtn.glowWidth = 10F;
            this.timeBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.timeBtn.Location = new System.Drawing.Point(559, 29);
            this.timeBtn.Name = "timeBtn";
            this.timeBtn.shadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.timeBtn.Size = new System.Drawing.Size(147, 32);
            this.timeBtn.TabIndex = 22;
            this.timeBtn.Text = "Time";
            this.timeBtn.textXOffset = 0F;
            this.timeBtn.textYOffset = 0F;
            this.timeBtn.UseVisualStyleBackColor = true;
            this.timeBtn.xOffset = 2F;
            this.timeBtn.yOffset = 2F;
            this.timeBtn.Click += new System.EventHandler(this.timeBtn_Click);
            // 
            // voltageBtn
            // 
            this.voltageBtn.BackgroundImage = global::CalvoRix.Properties.Resources.vwBtnOff;
            this.voltageBtn.drawShadow = true;
            this.voltageBtn.FlatAppearance.BorderSize = 0;
            this.voltageBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.voltageBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.voltageBtn.ForeColor = System.Drawing.Color.Black;
            this.voltageBtn.glowWidth = 10F;
            this.voltageBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.voltageBtn.Location = new System.Drawing.Point(412, 29);
            this.voltageBtn.Name = "voltageBtn";
            this.voltageBtn.shadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.voltageBtn.Size = new System.Drawing.Size(147, 32);
            this.voltageBtn.TabIndex = 21;
            this.voltageBtn.Text = "Voltage";
            this.voltageBtn.textXOffset = 0F;
            this.voltageBtn.textYOffset = 0F;
            this.voltageBtn.UseVisualStyleBackColor = true;
            this.voltageBtn.xOffset = 2F;
            this.voltageBtn.yOffset = 2F;
            this.voltageBtn.Click += new System.EventHandler(this.voltageBtn_Click);
            // 
            // powerBtn
            // 
            this.powerBtn.BackgroundImage = global::CalvoRix.Properties.Resources.vvBtnOn;
            this.powerBtn.drawShadow = true;
            this.powerBtn.FlatAppearance.BorderSize = 0;
            this.powerBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.powerBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.powerBtn.ForeColor = System.Drawing.Color.White;
            this.powerBtn.glowWidth = 10F;
            this.powerBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.powerBtn.Location = new System.Drawing.Point(265, 29);
            this.powerBtn.Name = "powerBtn";
            this.powerBtn.shadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.powerBtn.Size = new System.Drawing.Size(147, 32);
            this.powerBtn.TabIndex = 20;
            this.powerBtn.Text = "Power";
            this.powerBtn.textXOffset = 0F;
            this.powerBtn.textYOffset = 0F;
            this.powerBtn.UseVisualStyleBackColor = true;
            this.powerBtn.xOffset = 2F;
            this.powerBtn.yOffset = 2F;
            this.powerBtn.Click += new System.EventHandler(this.powerBtn_Click);
            // 
            // averageValTxt
            // 
            this.averageValTxt.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.averageValTxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(82)))), ((int)(((byte)(82)))));
            this.averageValTxt.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.averageValTxt.Location = new System.Drawing.Point(175, 30);
            this.averageValTxt.Name = "averageValTxt";
            this.averageValTxt.Size = new System.Drawing.Size(84, 23);
            this.averageValTxt.TabIndex = 1;
            this.averageValTxt.Text = "0.0";
            // 
            // averageTxt
            // 
            this.averageTxt.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.averageTxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.averageTxt.Location = new System.Drawing.Point(3, 33);
            this.averageTxt.Name = "averageTxt";
            this.averageTxt.Size = new System.Drawing.Size(175, 23);
            this.averageTxt.TabIndex = 0;
            this.averageTxt.Text = "Average daily puffs";
            this.averageTxt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            chartArea1.AxisX.Title = "Power";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", Global.dpiRatio * 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX.TitleForeColor = System.Drawing.Color.Gray;
            chartArea1.AxisY.InterlacedColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            chartArea1.AxisY.IsInterlaced = true;
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            chartArea1.AxisY.Title = "Puff";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", Global.dpiRatio * 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.TitleForeColor = System.Drawing.Color.Gray;
            chartArea1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 80.50563F;
            chartArea1.InnerPlotPosition.Width = 91.44179F;
            chartArea1.InnerPlotPosition.X = 7.99969F;
            chartArea1.InnerPlotPosition.Y = 2.79255F;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Enabled = false;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(0, 134);
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
            series1.LabelForeColor = System.Drawing.Color.White;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
            series2.Legend = "Legend1";
            series2.Name = "Series2";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
            series3.Legend = "Legend1";
            series3.Name = "Series3";
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Color = System.Drawing.Color.Red;
            series4.Legend = "Legend1";
            series4.Name = "Series4";
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Series.Add(series3);
            this.chart1.Series.Add(series4);
            this.chart1.Size = new System.Drawing.Size(1277, 368);
            this.chart1.TabIndex = 43;
            this.chart1.Text = "chart1";
            // 
            // VaporingRecordControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.deviceSelectControl1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.annoationControl1);
            this.Controls.Add(this.datePickerControl1);
            this.Controls.Add(this.exportBtn);
            this.Controls.Add(this.sourceBtn);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.dayBtn);
            this.Controls.Add(this.monthBtn);
            this.Controls.Add(this.weekBtn);
            this.Controls.Add(this.byPuffsBtn);
            this.Controls.Add(this.byEnergyBtn);
            this.Controls.Add(this.byTimeBtn);
            this.Controls.Add(this.searchBtn);
            this.Controls.Add(this.endBtn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.startBtn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.resistanceBtn);
            this.Controls.Add(this.timeBtn);
            this.Controls.Add(this.voltageBtn);
            this.Controls.Add(this.powerBtn);
            this.Controls.Add(this.averageValTxt);
            this.Controls.Add(this.averageTxt);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.slider1);
            this.Controls.Add(this.sliderMinusBtn);
            this.Controls.Add(this.sliderAddBtn);
            this.DoubleBuffered = true;
            this.Name = "VaporingRecordControl";
            this.Size = new System.Drawing.Size(1280, 577);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label averageTxt;
        private System.Windows.Forms.Label averageValTxt;
        private CustomButton powerBtn;
        private CustomButton voltageBtn;
        private CustomButton timeBtn;
        private CustomButton resistanceBtn;
        private System.Windows.Forms.Label label1;
        private CustomButton startBtn;
        private System.Windows.Forms.Label label2;
        private CustomButton endBtn;
        private CustomButton searchBtn;
        private CustomButton byTimeBtn;
        private CustomButton byEnergyBtn;
        private CustomButton byPuffsBtn;
        private CustomButton dayBtn;
        private CustomButton monthBtn;
        private CustomButton weekBtn;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private CustomButton sourceBtn;
        private CustomButton exportBtn;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private Slider slider1;
        private CustomButton sliderAddBtn;
        private CustomButton sliderMinusBtn;
        private DatePickerControl datePickerControl1;
        private AnnoationControl annoationControl1;
        private DeviceSelectControl deviceSelectControl1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
    }
}
