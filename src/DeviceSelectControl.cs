using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvoRix
{
    /// <summary>
    /// The Records page's list of stored devices. A ticked device (its Global.deviceList entry
    /// holds the 10000000000 part) is included in the charts; a click ticks or unticks it.
    /// </summary>
    public class DeviceSelectControl : CustUserControl
    {
        public event DeviceSelectControlClickHandler ClickHandler;
        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView1;
        private DatagridViewCustomCheckboxColumn Column1;
        private MyScrollerBar myScrollerBar1;

        public DeviceSelectControl()
        {
            InitializeComponent();
            myScrollerBar1.CustScroll += myScrollerBar1_CustScroll;
        }

        /// <summary>
        /// The cell text is "1" or "0" for ticked or not, then the 10-digit serial.
        /// </summary>
        private string rowText(UInt64 s)
        {
            return (s / 10000000000UL > 0 ? "1" : "0") + (s % 10000000000UL).ToString("0000000000");
        }

        /// <summary>
        /// Refills the list from Global.deviceList. The scroll bar shows only when there are more
        /// devices than rows that fit.
        /// </summary>
        public override void updateWin()
        {
            dataGridView1.Rows.Clear();
            foreach (UInt64 s in Global.deviceList)
            {
                dataGridView1.Rows.Add(rowText(s));
            }
            int shown = dataGridView1.Height / dataGridView1.RowTemplate.Height;
            // Visible reads false while this list is still hidden, so the count decides, not Visible.
            bool longList = dataGridView1.Rows.Count > shown;
            myScrollerBar1.Visible = longList;
            if (longList)
            {
                myScrollerBar1.Maximum = dataGridView1.Rows.Count - shown;
                myScrollerBar1.Value = 0;
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            UInt64 s = Global.deviceList[e.RowIndex];
            Global.deviceList[e.RowIndex] = (s / 10000000000UL > 0) ? s % 10000000000UL : s + 10000000000UL;
            dataGridView1.Rows[e.RowIndex].Cells[0].Value = rowText(Global.deviceList[e.RowIndex]);
            if (ClickHandler != null) ClickHandler(this);
        }

        private void myScrollerBar1_CustScroll(object sender, EventArgs e)
        {
            dataGridView1.FirstDisplayedScrollingRowIndex = myScrollerBar1.Value;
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
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DatagridViewCustomCheckboxColumn();
            this.myScrollerBar1 = new MyScrollerBar();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.Columns.Add(this.Column1);
            this.dataGridView1.DefaultCellStyle.BackColor = Color.White;
            this.dataGridView1.DefaultCellStyle.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView1.DefaultCellStyle.ForeColor = Color.Black;
            this.dataGridView1.Location = new Point(15, 15);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 58;
            this.dataGridView1.ScrollBars = ScrollBars.None;
            this.dataGridView1.Size = new Size(288, 290);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.Name = "Column1";
            // 
            // myScrollerBar1
            // 
            this.myScrollerBar1.Location = new Point(308, 15);
            this.myScrollerBar1.Name = "myScrollerBar1";
            this.myScrollerBar1.Size = new Size(12, 290);
            this.myScrollerBar1.TabIndex = 1;
            this.myScrollerBar1.Visible = false;
            // 
            // DeviceSelectControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.BackgroundImage = Properties.Resources.sourceBg;
            this.Controls.Add(this.myScrollerBar1);
            this.Controls.Add(this.dataGridView1);
            this.Name = "DeviceSelectControl";
            this.Size = new Size(335, 320);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
