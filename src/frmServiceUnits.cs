/*
 * Shows the state of each service unit in clsStatics.serial_Worker, refreshing once on load and
 * then on every 1000 ms tick of timer1; each unit is matched by name to one of the eight designer
 * controls.
 */
using System;
using System.Windows.Forms;
using TostOtomatv1.hw_layer;
using TostOtomatv1.Loging;

namespace TostOtomatv1
{
    public partial class frmServiceUnits : Form
    {
        public serial_worker serial_Worker;
        private void RefreshControls()
        {
            foreach (service_unit serviceUnit in clsStatics.serial_Worker.service_units)
            {
                try
                {
                    // Dinamik olarak control adını oluştur
                    string controlName = "ctlServiceUnit" + serviceUnit.ServingUnitID;

                    // An ID with no matching control, such as 9, gives null here, so the call
                    // below throws and the catch logs it, skipping only that unit.
                    Control control = this.Controls[controlName];

                    ((TostOtomatv1.controls.ctlServiceUnit)control).RefreshControl(serviceUnit);
                }
                catch (Exception ex)
                {
                    Log.Error("RefreshControls", ex.Message);
                }
            }
        }

        public frmServiceUnits()
        {
            InitializeComponent();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            RefreshControls();
        }

        private void frmServiceUnits_Load(object sender, EventArgs e)
        {
            RefreshControls();
            // Enabled after the first refresh so data shows at once, not a second later.
            timer1.Enabled = true;
        }

        private void ctlServiceUnit1_Load(object sender, EventArgs e)
        {

        }
    }
}
