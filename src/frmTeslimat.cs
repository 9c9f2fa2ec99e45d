/*
 * Shows delivery progress for every job in the order. Load reads each JobListView row from the
 * database, builds one status line per job and keeps the IDs in jobs. Shown then hands each ID to
 * clsTeslimat.TeslimEt and recolors that job's line as it passes from waiting to preparing to done
 * or failed. A line is tied to its job only through control names that end in the job ID, which
 * SetDurum looks up. After the last job the title reports the overall result, and the timer or the
 * button closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TostOtomatv1.hw_layer;
using TostOtomatv1.Loging;
using TostOtomatv1.Properties;

namespace TostOtomatv1
{
    public partial class frmTeslimat : Form
    {
        /// <summary>
        /// Load fills this list and Shown walks it; Shown fires after Load, so every line added
        /// exists before delivery starts.
        /// </summary>
        private List<int> jobs = new List<int>();

        public frmTeslimat()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One line per JobList row, in JobID order: the product's picture (the toast or drink art
        /// when it has none), its name and its state.
        /// </summary>
        private void frmTeslimat_Load(object sender, EventArgs e)
        {
            using (var context = new tostdbEntities())
            {
                foreach (JobListView item in context.JobListView.OrderBy(x => x.JobID).ToList())
                {
                    // The picture comes from the Products row rather than the view. Any Type other
                    // than UrunTipi.Tost falls back to the drink art.
                    byte[] image = context.Products.Find(item.ProductID).ProductImage;
                    Image picture = image != null ? image_helper.ByteArrayToImage(image) : (item.Type == (int)UrunTipi.Tost ? Resources.tost : Resources.drink);
                    AddLine(item.JobID, item.DisplayName, picture);
                    jobs.Add(item.JobID);
                }
            }
        }

        /// <summary>
        /// The jobs are made one after another off the UI thread; the form closes itself
        /// tmrKapat's interval after the last one, or at the OK button shown then.
        /// </summary>
        private async void frmTeslimat_Shown(object sender, EventArgs e)
        {
            // Starts true, and one failed job is enough to turn it false and choose the apology
            // title.
            bool hepsi_ok = true;
            foreach (int job_id in jobs)
            {
                SetDurum(job_id, "HAZIRLANIYOR", Resources.teslimat_yellow, Color.DarkOrange);
                bool ok = false;
                try
                {
                    // Each await finishes before the next iteration, so jobs run strictly one
                    // after another. Execution resumes on the UI thread, so the SetDurum calls
                    // below touch controls from the thread that owns them.
                    ok = await Task.Run(() => clsTeslimat.TeslimEt(job_id));
                }
                catch (Exception ex)
                {
                    // A thrown exception counts as a failed delivery: ok stays false and the loop
                    // moves on to the next job.
                    Log.Error("frmTeslimat", "TeslimEt", ex.Message);
                }
                if (ok)
                {
                    SetDurum(job_id, "TAMAMLANDI", Resources.teslimat_green, Color.Green);
                }
                else
                {
                    SetDurum(job_id, "VERİLEMEDİ", Resources.teslimat_red, Color.Red);
                    hepsi_ok = false;
                }
            }
            // With no jobs at all, the loop is skipped and the title goes straight to the success
            // text.
            lblBaslik.Text = hepsi_ok ? "AFİYET OLSUN" : "ÜZGÜNÜZ, BAZI ÜRÜNLER VERİLEMEDİ";
            // The button appears and the timer starts only now, so neither can close the form
            // mid-delivery; with the 5000 ms interval the form closes five seconds later.
            btnTamam.Visible = true;
            tmrKapat.Start();
        }

        /// <summary>
        /// Builds one 1060x90 line: product picture, then name, then a status icon and label named
        /// pctDurum&lt;id&gt; and lblDurum&lt;id&gt;, so SetDurum can find them later.
        /// </summary>
        private void AddLine(int job_id, string name, Image picture)
        {
            Panel line = new Panel();
            line.Size = new Size(1060, 90);
            line.BackgroundImage = Resources.teslimat_bos;
            line.BackgroundImageLayout = ImageLayout.Stretch;

            PictureBox pctUrun = new PictureBox();
            pctUrun.Location = new Point(10, 5);
            pctUrun.Size = new Size(80, 80);
            pctUrun.SizeMode = PictureBoxSizeMode.Zoom;
            pctUrun.Image = picture;
            line.Controls.Add(pctUrun);

            Label lblUrun = new Label();
            lblUrun.Location = new Point(110, 25);
            lblUrun.Size = new Size(560, 40);
            lblUrun.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold);
            lblUrun.BackColor = Color.Transparent;
            lblUrun.Text = name;
            line.Controls.Add(lblUrun);

            PictureBox pctDurum = new PictureBox();
            pctDurum.Name = "pctDurum" + job_id.ToString();
            pctDurum.Location = new Point(690, 15);
            pctDurum.Size = new Size(60, 60);
            pctDurum.SizeMode = PictureBoxSizeMode.Zoom;
            line.Controls.Add(pctDurum);

            Label lblDurum = new Label();
            lblDurum.Name = "lblDurum" + job_id.ToString();
            lblDurum.Location = new Point(770, 25);
            lblDurum.Size = new Size(280, 40);
            lblDurum.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold);
            lblDurum.BackColor = Color.Transparent;
            line.Controls.Add(lblDurum);

            pnlUrunler.Controls.Add(line);
            // This call has to come after the line is added, because SetDurum searches only the
            // controls inside pnlUrunler.
            SetDurum(job_id, "BEKLİYOR", Resources.teslimat_bos, Color.Gray);
        }

        /// <summary>
        /// The search includes nested controls because the status controls sit inside each line
        /// panel; for job 7 it finds pctDurum7 and lblDurum7. If an ID has two lines, only the
        /// first is updated; if it has none, the empty result makes [0] throw.
        /// </summary>
        private void SetDurum(int job_id, string text, Image image, Color color)
        {
            ((PictureBox)pnlUrunler.Controls.Find("pctDurum" + job_id.ToString(), true)[0]).Image = image;
            Label lblDurum = (Label)pnlUrunler.Controls.Find("lblDurum" + job_id.ToString(), true)[0];
            lblDurum.Text = text;
            lblDurum.ForeColor = color;
        }

        private void tmrKapat_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps the timer from ticking again while the form is closing.
            tmrKapat.Stop();
            Close();
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            // The timer is stopped here too, so it cannot fire after the button has already closed
            // the form.
            tmrKapat.Stop();
            Close();
        }
    }
}
