using System.Windows.Forms;
using TostOtomatv1.hw_layer;

namespace TostOtomatv1.controls
{
    public class ctlServiceUnit : UserControl
    {
        public int UnitID { get; set; }
        public int Kaset1ID { get; set; }
        public int Kaset2ID { get; set; }

        public void RefreshControl(service_unit unit)
        {
        }
    }
}
