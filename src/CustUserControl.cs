/*
 * Base WinForms user control whose virtual updateWin does nothing unless a subclass overrides it.
 */
using System.Windows.Forms;

namespace CalvoRix
{
    public class CustUserControl:UserControl
    {
        public virtual void updateWin()
        {
        }
    }
}
