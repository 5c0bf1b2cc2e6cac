using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvoRix
{
    public partial class ResetPuffForm : Form
    {
        /// <summary>
        /// Modal Yes/No dialog; the caller reads DialogResult: Yes means clear the current puffs,
        /// No means leave them. ReminderForm and RVWEditForm ask their own questions with it.
        /// </summary>
        public ResetPuffForm()
        {
            InitializeComponent();
            this.yesBtn.MouseDown += new MouseEventHandler(this.yesBtn_MouseDown);
            this.yesBtn.MouseUp += new MouseEventHandler(this.yesBtn_MouseUP);
            this.noBtn.MouseDown += new MouseEventHandler(this.noBtn_MouseDown);
            this.noBtn.MouseUp += new MouseEventHandler(this.noBtn_MouseUP);
        }

        /// <summary>
        /// Room for a longer text or more controls above the buttons.
        /// </summary>
        protected void enlarge()
        {
            this.questionTxt.Height += 23;
            this.yesBtn.Top = this.noBtn.Top = 70;
            this.ClientSize = new Size(389, 108);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;    // WS_EX_COMPOSITED
                return cp;
            }
        }

        private void yesBtn_MouseDown(object sender, EventArgs e)
        {
            yesBtn.BackgroundImage = CalvoRix.Properties.Resources.closeBtnPressed;
            yesBtn.ForeColor = Color.White;
            yesBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
            yesBtn.Refresh();
        }

        private void yesBtn_MouseUP(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void noBtn_MouseDown(object sender, EventArgs e)
        {
            noBtn.BackgroundImage = CalvoRix.Properties.Resources.closeBtnPressed;
            noBtn.ForeColor = Color.White;
            noBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
            noBtn.Refresh();
        }

        private void noBtn_MouseUP(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }
    }
}
