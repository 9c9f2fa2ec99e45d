using System.Collections;
using System.Windows.Forms;

namespace TostOtomatv1.controls
{
    public class ctrl_kaset : UserControl
    {
        public void SetBindings(Kasetler kaset, IList products)
        {
        }
    }
}
