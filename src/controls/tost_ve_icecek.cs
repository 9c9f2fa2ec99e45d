using System;
using System.Drawing;
using System.Windows.Forms;
using static TostOtomatv1.controls.controls_event_args;

namespace TostOtomatv1.controls
{
    /// <summary>
    /// A product tile: its picture, price and count, with plus and minus buttons.
    /// </summary>
    public partial class tost_ve_icecek : UserControl
    {
        public event System.EventHandler<controls_event_args> AdetChanged;
        public Image NormalBackground;
        public Image SelectedBackground;
        public string Fiyat;
        public int UrunID;
        public int Adet;

        public tost_ve_icecek()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The selected picture is shown while the product is in the order.
        /// </summary>
        public void InitilizeDraw()
        {
            BackgroundImage = Adet > 0 ? SelectedBackground : NormalBackground;
            lblFiyat.Text = Fiyat;
            lblAdet.Text = Adet.ToString();
        }

        /// <summary>
        /// The count changes first and the handler is told; if it sets Cancel the count goes back.
        /// </summary>
        private void AdetDegistir(button_types type, int adet)
        {
            int eski = Adet;
            Adet = adet;
            controls_event_args e = new controls_event_args(type);
            AdetChanged?.Invoke(this, e);
            if (e.Cancel) { Adet = eski; }
            InitilizeDraw();
        }

        private void btnPlus_Click(object sender, EventArgs e)
        {
            AdetDegistir(button_types.PLUS, Adet + 1);
        }

        private void btnMinus_Click(object sender, EventArgs e)
        {
            if (Adet > 0) { AdetDegistir(button_types.MINUS, Adet - 1); }
        }

        private void tost_ve_icecek_Click(object sender, EventArgs e)
        {
            if (Adet > 0) { AdetDegistir(button_types.RESET, 0); }
        }
    }
}
