namespace CalvoRix
{
    partial class GetDataForm
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal. The worker threads are
            // not stopped here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.percentTxt = new System.Windows.Forms.Label();
            this.progressImg = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.progressImg)).BeginInit();
            this.SuspendLayout();
            // 
            // percentTxt
            // 
            this.percentTxt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.percentTxt.Font = new System.Drawing.Font("Lucida Sans Unicode", global::CalvoRix.Global.dpiRatio * 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.percentTxt.ForeColor = System.Drawing.Color.White;
            this.percentTxt.Location = new System.Drawing.Point(322, 19);
            this.percentTxt.Name = "percentTxt";
            this.percentTxt.Size = new System.Drawing.Size(80, 23);
            this.percentTxt.TabIndex = 0;
            this.percentTxt.Text = "0%";
            this.percentTxt.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // progressImg
            // 
            this.progressImg.BackgroundImage = global::CalvoRix.Properties.Resources.getDataBar;
            this.progressImg.Location = new System.Drawing.Point(13, 26);
            this.progressImg.MaximumSize = new System.Drawing.Size(298, 17);
            this.progressImg.Name = "progressImg";
            this.progressImg.Size = new System.Drawing.Size(298, 17);
            this.progressImg.TabIndex = 1;
            this.progressImg.TabStop = false;
            // 
            // GetDataForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::CalvoRix.Properties.Resources.getDataBg;
            this.ClientSize = new System.Drawing.Size(396, 67);
            this.Controls.Add(this.progressImg);
            this.Controls.Add(this.percentTxt);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "GetDataForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "GetData";
            ((System.ComponentModel.ISupportInitialize)(this.progressImg)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label percentTxt;
        private System.Windows.Forms.PictureBox progressImg;
        private System.Threading.Thread mGetDataThread;
        private System.Threading.Thread mCreatePdfThread;
        private System.Threading.Thread mWrteSaverThread;
        private System.Threading.Thread mWrteHomeThread;
        private System.Threading.Thread mImportThread;
        private System.Threading.Thread mCreateCsvThread;


    }
}
