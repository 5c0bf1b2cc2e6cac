namespace CalvoRix
{
    /// <summary>
    /// Modal notice before a picture import; the caller reads DialogResult: Yes goes on to the
    /// folder choice, No stops the import.
    /// </summary>
    public class ReminderForm : ResetPuffForm
    {
        public ReminderForm()
        {
            enlarge();
            this.Name = "ReminderForm";
            this.Text = "Import pictures";
        }

        /// <summary>
        /// Mode 2 is the home screen logo; any other mode is the screen saver.
        /// </summary>
        public void setDialogMode(int mode)
        {
            if (mode == 2)
                questionTxt.Text = "The pictures of the folder you choose will replace the logo of the home screen. Continue?";
            else
                questionTxt.Text = "The pictures of the folder you choose will replace the screen saver pictures. Continue?";
        }
    }
}
