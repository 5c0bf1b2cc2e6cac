namespace CalvoRix {
    partial class DatePickerControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.dayTxt = new System.Windows.Forms.Label();
            this.weekDayTxt = new System.Windows.Forms.Label();
            this.monthYearTxt = new System.Windows.Forms.Label();
            this.rightBtn = new System.Windows.Forms.Button();
            this.leftBtn = new System.Windows.Forms.Button();
            this.calendarControl1 = new CalendarControl();
            this.SuspendLayout();
            // 
            // dayTxt
            // 
            this.dayTxt.BackColor = System.Drawing.Color.FromArgb( 0, 0, 0, 0 );
            this.dayTxt.Font = new System.Drawing.Font( "Lucida Sans Unicode", Global.dpiRatio * 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.dayTxt.Location = new System.Drawing.Point( 15, 82 );
            this.dayTxt.Name = "dayTxt";
            this.dayTxt.Size = new System.Drawing.Size( 50, 39 );
            this.dayTxt.TabIndex = 49;
            this.dayTxt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // weekDayTxt
            // 
            this.weekDayTxt.BackColor = System.Drawing.Color.FromArgb( 0, 0, 0, 0 );
            this.weekDayTxt.Font = new System.Drawing.Font( "Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.weekDayTxt.ForeColor = System.Drawing.Color.White;
            this.weekDayTxt.Location = new System.Drawing.Point( 0, 130 );
            this.weekDayTxt.Name = "weekDayTxt";
            this.weekDayTxt.Size = new System.Drawing.Size( 78, 19 );
            this.weekDayTxt.TabIndex = 50;
            this.weekDayTxt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // monthYearTxt
            // 
            this.monthYearTxt.BackColor = System.Drawing.Color.FromArgb( 0, 0, 0, 0 );
            this.monthYearTxt.Font = new System.Drawing.Font( "Arial", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.monthYearTxt.ForeColor = System.Drawing.Color.Black;
            this.monthYearTxt.Location = new System.Drawing.Point( 109, 25 );
            this.monthYearTxt.Name = "monthYearTxt";
            this.monthYearTxt.Size = new System.Drawing.Size( 130, 19 );
            this.monthYearTxt.TabIndex = 51;
            this.monthYearTxt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rightBtn
            // 
            this.rightBtn.BackColor = System.Drawing.Color.FromArgb( 0, 0, 0, 0 );
            this.rightBtn.FlatAppearance.BorderSize = 0;
            this.rightBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 0, 0, 0, 0 );
            this.rightBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 0, 0, 0, 0 );
            this.rightBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rightBtn.Location = new System.Drawing.Point( 245, 26 );
            this.rightBtn.Name = "rightBtn";
            this.rightBtn.Size = new System.Drawing.Size( 22, 19 );
            this.rightBtn.TabIndex = 53;
            this.rightBtn.UseVisualStyleBackColor = false;
            this.rightBtn.Click += new System.EventHandler( this.rightBtn_Click );
            // 
            // leftBtn
            // 
            this.leftBtn.BackColor = System.Drawing.Color.FromArgb( 0, 0, 0, 0 );
            this.leftBtn.FlatAppearance.BorderSize = 0;
            this.leftBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 0, 0, 0, 0 );
            this.leftBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 0, 0, 0, 0 );
            this.leftBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.leftBtn.Location = new System.Drawing.Point( 81, 26 );
            this.leftBtn.Name = "leftBtn";
            this.leftBtn.Size = new System.Drawing.Size( 22, 19 );
            this.leftBtn.TabIndex = 52;
            this.leftBtn.UseVisualStyleBackColor = false;
            this.leftBtn.Click += new System.EventHandler( this.leftBtn_Click );
            // 
            // calendarControl1
            // 
            this.calendarControl1.BackColor = System.Drawing.Color.Transparent;
            this.calendarControl1.disabledColor = System.Drawing.Color.FromArgb( 199, 199, 199 );
            this.calendarControl1.Font = new System.Drawing.Font( "Arial", Global.dpiRatio * 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.calendarControl1.ForeColor = System.Drawing.Color.FromArgb( 103, 103, 103 );
            this.calendarControl1.Image = Properties.Resources.datePickerSelected;
            this.calendarControl1.ImageXOffset = 2F;
            this.calendarControl1.Location = new System.Drawing.Point( 80, 70 );
            this.calendarControl1.Name = "calendarControl1";
            this.calendarControl1.selectedColor = System.Drawing.Color.White;
            this.calendarControl1.Size = new System.Drawing.Size( 189, 120 );
            this.calendarControl1.TabIndex = 96;
            this.calendarControl1.Text = "calendarControl1";
            // 
            // DatePickerControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = Properties.Resources.datePicker;
            this.Controls.Add( this.rightBtn );
            this.Controls.Add( this.leftBtn );
            this.Controls.Add( this.monthYearTxt );
            this.Controls.Add( this.weekDayTxt );
            this.Controls.Add( this.dayTxt );
            this.Controls.Add( this.calendarControl1 );
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding( 0 );
            this.Name = "DatePickerControl";
            this.Size = new System.Drawing.Size( 270, 193 );
            this.ResumeLayout( false );
        }

        #endregion

        private System.Windows.Forms.Label dayTxt;
        private System.Windows.Forms.Label weekDayTxt;
        private System.Windows.Forms.Label monthYearTxt;
        private System.Windows.Forms.Button rightBtn;
        private System.Windows.Forms.Button leftBtn;
        private CalendarControl calendarControl1;
    }
}
