using System.Drawing;
using System.Windows.Forms;

namespace TostOtomatv1.controls
{
    public class menu_ctrl : UserControl
    {
        public event System.EventHandler<controls_event_args> AdetChanged;
        public Image NormalBackground;
        public Image SelectedBackground;
        public string Fiyat;
        public string Fiyat_NoDiscount;
        public int MenuID;
        public int Adet;

        public void InitilizeDraw()
        {
        }
    }
}
