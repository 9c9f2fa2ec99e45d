using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static TostOtomatv1.controls.controls_event_args;

namespace TostOtomatv1.controls
{
    /// <summary>
    /// One toast of the order: its picture and name, and one picture per cooking option; the
    /// chosen option is marked.
    /// </summary>
    public partial class pisirme_ctl : UserControl
    {
        public event System.EventHandler<controls_event_args> SecenekChanged;
        public List<clsPisirmeSecenek> pisirme_secenekleri;
        public int UrunID;
        public int JobID;

        private int _secenekNo;
        /// <summary>
        /// Setting it draws the options (the first time, from pisirme_secenekleri) and marks this one.
        /// </summary>
        public int SecenekNo
        {
            get { return _secenekNo; }
            set
            {
                _secenekNo = value;
                DrawSecenekler();
            }
        }

        public pisirme_ctl()
        {
            InitializeComponent();
        }

        public void SetProductImage(Image image)
        {
            pctUrun.Image = image;
        }

        public void SetName(string name)
        {
            lblUrunAdi.Text = name;
        }

        /// <summary>
        /// A button per option with its picture and number; the chosen one has a colored back.
        /// </summary>
        private void DrawSecenekler()
        {
            if (pnlSecenekler.Controls.Count != pisirme_secenekleri.Count)
            {
                pnlSecenekler.Controls.Clear();
                foreach (clsPisirmeSecenek s in pisirme_secenekleri)
                {
                    Button b = new Button();
                    b.Size = new Size(110, 110);
                    b.FlatStyle = FlatStyle.Flat;
                    b.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
                    b.Image = s.Picture;
                    b.Text = s.No.ToString();
                    b.Tag = s.No;
                    b.Click += Secenek_Click;
                    pnlSecenekler.Controls.Add(b);
                }
            }
            foreach (Control b in pnlSecenekler.Controls)
            {
                b.BackColor = (int)b.Tag == _secenekNo ? Color.Orange : Color.White;
            }
        }

        private void Secenek_Click(object sender, EventArgs e)
        {
            SecenekNo = (int)((Control)sender).Tag;
            SecenekChanged?.Invoke(this, new controls_event_args(button_types.PLUS));
        }
    }
}
