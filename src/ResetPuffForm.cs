using System.Windows.Forms;

namespace CalvoRix
{
    /// <summary>
    /// Placeholder until its issue fills it.
    /// </summary>
    public class ResetPuffForm : Form
    {

    }
}
