using System.Windows.Forms;

namespace CalvoRix
{
    /// <summary>
    /// Placeholder until its issue fills it.
    /// </summary>
    public class ReminderForm : Form
    {
        public void setDialogMode(int mode)
        {
        }
    }
}
