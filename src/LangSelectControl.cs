/*
 * Shows a popup list of six language buttons and records the pressed one in Global.langSelected.
 * The constructor enables each button only when Global.getUpgradeFileName reports a file for its
 * index, then highlights the stored language. Pressing a button moves the highlight and stores its
 * index at once; releasing it raises ClickHandler and hides the control. The background is painted
 * from a screen capture, so the control looks see-through.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CalvoRix
{

    public class LangSelectControl : UserControl
    {
        public event LangSelectControlClickHandler ClickHandler;
        private System.ComponentModel.IContainer components = null;
        private CustomButton englishBtn;
        private CustomButton frenchBtn;
        private CustomButton germanBtn;
        private CustomButton russianBtn;
        private CustomButton polichBtn;
        private CustomButton greekBtn;
        protected override CreateParams CreateParams{
            get{
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; //Forześ dubel buffering
                return cp;
            }
        } 
        /// <summary>
        /// Buttons in index order, English 0 through Greek 5; a button's position in this list is
        /// the language index read from and written to Global.langSelected.
        /// </summary>
        List<CustomButton> list = new List<CustomButton>();
        // Index of the highlighted button; 6 when none is.
        int langSelected;

        public LangSelectControl(){
            int langIndex=0,languageFileVer=0; bool fileExist=false;
            langSelected = Global.langSelected;
            InitializeComponent();
            list.Add(englishBtn); list.Add(frenchBtn);list.Add(germanBtn);list.Add(russianBtn); list.Add(polichBtn);
            list.Add(greekBtn);
            foreach(CustomButton btn in list){
                // Fills fileExist by ref for the current langIndex; that result decides whether
                // this button is enabled or greyed.
                Global.getUpgradeFileName(ref languageFileVer,0,ref fileExist,langIndex);
                btn.MouseDown+=Btn_MouseDown;
                btn.MouseUp+=Btn_MouseUP;
                btn.Enabled = fileExist;
                btn.ForeColor = fileExist ? Color.Black : Color.Gray;
                // If the stored language is unavailable, the highlight moves to the next index.
                // The loop re-checks each later button, so it lands on the first enabled one after
                // it. Only this control's copy changes, not Global.langSelected.
                if( (langIndex == langSelected) && !fileExist ){ langSelected++; }
               langIndex++;
            }
            // No highlight when the index has run past 5, e.g. a stored 5 with the Greek file
            // missing becomes 6.
            if(langSelected <= 5){ BtnOn(list[langSelected]); }
        }
        /// <summary>
        /// Copies the screen pixels under the control into a bitmap and draws them first, so
        /// whatever is visible behind it shows through, then lays BackgroundImage over the client
        /// area.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e){
            Rectangle bounds = this.Bounds;
            Point pt = this.PointToScreen(Point.Empty);
            using (Bitmap bmp = new Bitmap(bounds.Width,bounds.Height)){
                using (Graphics g = Graphics.FromImage(bmp)){
                    g.CopyFromScreen(pt,Point.Empty,bounds.Size);
                }
                e.Graphics.DrawImage(bmp, new Point(0,0));
            }
   
            if (this.BackgroundImage != null)
                e.Graphics.DrawImage(this.BackgroundImage, this.ClientRectangle);
        }

       private void BtnOn(CustomButton btn){
            btn.BackgroundImage = Properties.Resources.popupMenuSelect;
            btn.ForeColor = Color.White;
            btn.shadowColor =Global.BLACK_SHADOW_COLOR;
            btn.Refresh();
        }

        private void BtnOff(CustomButton btn){
            btn.BackgroundImage = null;
            btn.ForeColor = Color.Black;
            btn.shadowColor =Global.WHITE_SHADOW_COLOR;
            btn.Refresh();
        }
       
        /// <summary>
        /// Runs on press, before Btn_MouseUP, so Global.langSelected already holds the new index
        /// when ClickHandler fires.
        /// </summary>
        private void Btn_MouseDown(object sender, EventArgs e){
            CustomButton btn = (CustomButton)sender;
            if(langSelected <= 5){ BtnOff(list[langSelected]); }
            BtnOn(btn);
            // IndexOf gives the button's place in list, 0 to 5.
            Global.langSelected = (byte)list.IndexOf(btn);
            langSelected = Global.langSelected;
        }

       private void Btn_MouseUP(object sender, EventArgs e){
            if(ClickHandler != null) ClickHandler (this);
            this.Visible = false;
        }

        protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the settings shared by all six buttons; only y, name, tab order and text differ.
        /// The font scales with Global.dpiRatio, e.g. a ratio of 1.25 gives 15 pt.
        /// </summary>
        private void SetupLangButton(CustomButton btn, string name, int y, int tabIndex, string text){
            btn.BackColor = Color.White;
            btn.drawShadow = true;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatStyle = FlatStyle.Flat;
            btn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btn.glowWidth = 10F;
            btn.Location = new Point(0, y);
            btn.Name = name;
            btn.shadowColor = Color.FromArgb(128, 255, 255, 255);
            btn.Size = new Size(237, 31);
            btn.TabIndex = tabIndex;
            btn.Text = text;
            btn.textXOffset = 0F;
            btn.textYOffset = 0F;
            btn.UseVisualStyleBackColor = false;
            btn.xOffset = 2F;
            btn.yOffset = 2F;
        }

        /// <summary>
        /// The y values step by 32 from 15 to 175, so the 31-pixel buttons sit with a 1-pixel gap
        /// inside the 209-pixel-high control.
        /// </summary>
        private void InitializeComponent(){
            this.polichBtn = new CustomButton();
            this.russianBtn = new CustomButton();
            this.germanBtn = new CustomButton();
            this.frenchBtn = new CustomButton();
            this.englishBtn = new CustomButton();
            this.greekBtn = new CustomButton();
            this.SuspendLayout();
            SetupLangButton(this.polichBtn, "polichBtn", 143, 4, "Chcemy mówić po polsku");
            SetupLangButton(this.russianBtn, "russianBtn", 111, 3, "Mówimy Rosyjski");
            SetupLangButton(this.germanBtn, "germanBtn", 79, 2, "Wir sprechen Deutsch\r\n");
            SetupLangButton(this.frenchBtn, "frenchBtn", 47, 1, "Nous parlons français");
            SetupLangButton(this.englishBtn, "englishBtn", 15, 0, "We speak English");
            SetupLangButton(this.greekBtn, "greekBtn", 175, 5, "Μιλάμε Ελληνικά");
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.BackgroundImage = Properties.Resources.popupMenu;
            this.Controls.Add(this.greekBtn);
            this.Controls.Add(this.polichBtn);
            this.Controls.Add(this.russianBtn);
            this.Controls.Add(this.germanBtn);
            this.Controls.Add(this.frenchBtn);
            this.Controls.Add(this.englishBtn);
            this.DoubleBuffered = true;
            this.Name = "LangSelectControl";
            this.Size = new Size(237, 209);
            this.ResumeLayout(false);
        }
    }
}
