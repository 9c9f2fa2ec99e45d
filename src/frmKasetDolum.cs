/*
 * Shows the Kasetler rows of each serving unit for editing and saves them. Load opens one database
 * context that lives as long as the form. It maps each UnitOrder entry to the group box at the
 * same position, then binds each of that unit's Kasetler rows to its ctrl_kaset control, along
 * with the products of the unit's type. Kaydet saves through that context, and closing the form
 * disposes it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.Entity;
using TostOtomatv1.controls;
using TostOtomatv1.hw_layer;

namespace TostOtomatv1
{
    public partial class frmKasetDolum : Form
    {
        public frmKasetDolum()
        {
            InitializeComponent();
        }

        private void frmKasetDolum_FormClosing(object sender, FormClosingEventArgs e)
        {
            tostdb.Dispose();
        }

        private void frmKasetDolum_Load(object sender, EventArgs e)
        {
            tostdb = new tostdbEntities();
            tostdb.Kasetler.Load();
            tostdb.Products.Load();

            Settings s = clsStatics.GetSettings(false);

            // Entries are unit ids separated by ';'. The first entry fills groupBox1, and entries
            // past the eighth find no group box and are skipped. A non-numeric or empty entry
            // makes Convert.ToInt32 throw.
            string[] order = s.UnitOrder.Split(';');
            int i = 0;
            foreach (string o in order)
            {
                i++;
                int unitid;
                unitid = Convert.ToInt32(o);
                if (this.Controls.ContainsKey("groupBox" + i.ToString()))
                {
                    GroupBox gb;

                    gb = (GroupBox)this.Controls["groupBox" + i.ToString()];
                    ServingUnit unit = tostdb.ServingUnit.Find(unitid);
                    gb.Text = unit.Type == (int)UrunTipi.Icecek ? "Drink" : "Tost";
                    gb.Visible = true;

                    //kasetleri al
                    foreach (Kasetler k in tostdb.Kasetler.Where(x => x.UnitID == unitid).OrderBy(x => x.KasetSiraNo))
                    {

                        // For example, the second entry's row with KasetSiraNo 1 maps to
                        // ctrl_kaset2_1. Only numbers 1 and 2 have controls, so other numbers are
                        // skipped.
                        string ctrlName = "ctrl_kaset" + i.ToString() + "_" + k.KasetSiraNo.ToString();
                        if (gb.Controls.ContainsKey(ctrlName))
                        {
                            ctrl_kaset ctg = (ctrl_kaset)gb.Controls[ctrlName];
                            ctg.Visible = true;
                            //products datasourceu ayarla
                            var products = tostdb.Products.Where(_p => _p.Type == unit.Type)
                                  .Select(_p => new
                                  {
                                      ValueMember = _p.Id,
                                      DisplayMember = _p.DisplayName

                                  }).ToList();
                            ctg.SetBindings(k, products);


                        }


                    }



                }
            }

        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            // Writes the changes tracked by the context opened in Load; once the form closes, that
            // context is disposed.
            tostdb.SaveChanges();
        }

        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            OnScreenKeyboard.ToggleVisibility();
        }

    }
}
