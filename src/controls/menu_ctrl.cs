using System;
using System.Drawing;
using System.Windows.Forms;
using static TostOtomatv1.controls.controls_event_args;

namespace TostOtomatv1.controls
{
    /// <summary>
    /// A menu tile: its picture, price (and the undiscounted price when it differs) and count, with
    /// plus and minus buttons.
    /// </summary>
    public partial class menu_ctrl : UserControl
    {
        public event System.EventHandler<controls_event_args> AdetChanged;
        public Image NormalBackground;
        public Image SelectedBackground;
        public string Fiyat;
        public string Fiyat_NoDiscount;
        public int MenuID;
        public int Adet;

        public menu_ctrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The selected picture is shown while the menu is in the order. Fiyat carries " ₺" and
        /// Fiyat_NoDiscount does not; an empty Fiyat_NoDiscount (no undiscounted price) is not shown.
        /// </summary>
        public void InitilizeDraw()
        {
            BackgroundImage = Adet > 0 ? SelectedBackground : NormalBackground;
            lblFiyat.Text = Fiyat;
            lblFiyatNoDiscount.Text = Fiyat_NoDiscount + " ₺";
            lblFiyatNoDiscount.Visible = !string.IsNullOrEmpty(Fiyat_NoDiscount) && lblFiyatNoDiscount.Text != Fiyat;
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

        /// <summary>
        /// The order holds a menu once (frmSiparis2 sets its amount to 1), so plus works only while
        /// it is not in the order, and minus empties it.
        /// </summary>
        private void btnPlus_Click(object sender, EventArgs e)
        {
            if (Adet == 0) { AdetDegistir(button_types.PLUS, 1); }
        }

        private void btnMinus_Click(object sender, EventArgs e)
        {
            if (Adet > 0) { AdetDegistir(button_types.RESET, 0); }
        }

        private void menu_ctrl_Click(object sender, EventArgs e)
        {
            if (Adet > 0) { AdetDegistir(button_types.RESET, 0); }
        }
    }
}
