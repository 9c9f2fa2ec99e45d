using System.Windows.Forms;

namespace TostOtomatv1
{
    public partial class frmMessage : Form
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, int seconds)
        {
            return DialogResult.OK;
        }
    }
}
