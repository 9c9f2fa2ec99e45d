using System.Windows.Forms;

namespace TostOtomatv1
{
    public partial class frmTeslimat : Form
    {
    }
}
