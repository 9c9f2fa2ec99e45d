using System;
using System.Drawing;
using System.Windows.Forms;
using TostOtomatv1.hw_layer;

namespace TostOtomatv1.controls
{
    /// <summary>
    /// Shows one serving unit's live state and the stock of its cassettes.
    /// </summary>
    public partial class ctlServiceUnit : UserControl
    {
        public int UnitID { get; set; }
        public int Kaset1ID { get; set; }
        public int Kaset2ID { get; set; }

        public ctlServiceUnit()
        {
            InitializeComponent();
        }

        public void RefreshControl(service_unit unit)
        {
            lblUnit.Text = "Unit " + UnitID.ToString() + " - " + (unit.UnitType == UrunTipi.Tost ? "Tost" : "Drink");
            lblAdres.Text = "Adres: " + unit.Address.ToString();

            // As frmHWTest: more than 8 seconds without an answer counts as lost.
            bool ok = false;
            if (!unit.Active)
                lblConnection.Text = "Pasif";
            else if (!clsStatics.serial_Worker.IsWorking())
                lblConnection.Text = "Not connected.";
            else if ((DateTime.Now - unit.LastResponseTime).TotalSeconds > 8)
                lblConnection.Text = "No response.";
            else
            {
                lblConnection.Text = "Connection OK.";
                ok = true;
            }
            lblConnection.BackColor = ok ? Color.LightGreen : Color.LightCoral;

            lblUst.Text = "Üst: " + unit.Ust_Sicaklik.ToString() + " / " + unit.UstSicaklik_Set.ToString();
            lblAlt.Text = "Alt: " + unit.Alt_Sicaklik.ToString() + " / " + unit.AltSicaklik_Set.ToString();
            lblDurum.Text = "Durum: " + unit.Prg_Status.ToString();
            lblKomut.Text = "Komut: " + unit.IstenenUrun.ToString();

            using (var context = new tostdbEntities())
            {
                lblKaset1.Text = KasetText(context, Kaset1ID);
                lblKaset2.Text = KasetText(context, Kaset2ID);
            }
        }

        static string KasetText(tostdbEntities context, int kaset_id)
        {
            Kasetler k = context.Kasetler.Find(kaset_id);
            if (k == null) return "";
            Products p = k.ProductID == null ? null : context.Products.Find(k.ProductID);
            return "Kaset " + k.KasetSiraNo.ToString() + ": " + k.StockAmount.ToString() + "\n" + (p == null ? "-" : p.DisplayName);
        }
    }
}
