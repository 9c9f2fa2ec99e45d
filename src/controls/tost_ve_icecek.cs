using System.Drawing;
using System.Windows.Forms;

namespace TostOtomatv1.controls
{
    public class tost_ve_icecek : UserControl
    {
        public event System.EventHandler<controls_event_args> AdetChanged;
        public Image NormalBackground;
        public Image SelectedBackground;
        public string Fiyat;
        public int UrunID;
        public int Adet;

        public void InitilizeDraw()
        {
        }
    }
}
