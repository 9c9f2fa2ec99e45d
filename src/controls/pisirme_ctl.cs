using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TostOtomatv1.controls
{
    public class pisirme_ctl : UserControl
    {
        public event System.EventHandler<controls_event_args> SecenekChanged;
        public List<clsPisirmeSecenek> pisirme_secenekleri;
        public int UrunID;
        public int JobID;
        public int SecenekNo;

        public void SetProductImage(Image image)
        {
        }

        public void SetName(string name)
        {
        }
    }
}
