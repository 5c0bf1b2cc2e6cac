using System;
using System.Windows.Forms;

namespace CalvoRix
{
    public partial class ReminderForm : Form
    {
        /// <summary>
        /// Modal notice before a picture import; the caller reads DialogResult: Yes goes on to the
        /// folder choice, No stops the import.
        /// </summary>
        public ReminderForm()
        {
            InitializeComponent();
            this.yesBtn.MouseDown += new MouseEventHandler(this.yesBtn_MouseDown);
            this.yesBtn.MouseUp += new MouseEventHandler(this.yesBtn_MouseUP);
            this.noBtn.MouseDown += new MouseEventHandler(this.noBtn_MouseDown);
            this.noBtn.MouseUp += new MouseEventHandler(this.noBtn_MouseUP);
        }

        /// <summary>
        /// Mode 2 is the home screen logo; any other mode is the screen saver.
        /// </summary>
        public void setDialogMode(int mode)
        {
            if (mode == 2)
                msgTxt.Text = "The pictures of the folder you choose will replace the logo of the home screen. Continue?";
            else
                msgTxt.Text = "The pictures of the folder you choose will replace the screen saver pictures. Continue?";
        }

        private void yesBtn_MouseDown(object sender, EventArgs e)
        {
            yesBtn.BackgroundImage = CalvoRix.Properties.Resources.closeBtnPressed;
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
            noBtn.Refresh();
        }

        private void noBtn_MouseUP(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }
    }
}
