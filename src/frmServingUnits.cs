/*
 * Shows and edits the serving-unit rows from the database, one unit at a time. The constructor
 * ties the number buttons to unit ids from the UnitOrder setting. Load fills the binding source,
 * and every jump between units sets its Position to unit id minus one, so each unit is expected at
 * the list index one below its id. PositionChanged then updates the type label and the button
 * highlight. Saving commits edits through the same context that FormClosing disposes.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using TostOtomatv1;
using TostOtomatv1.hw_layer;

namespace TostOtomatv1
{
    public partial class frmServingUnits : Form
    {
        public frmServingUnits()
        {
            InitializeComponent();

            // For example, "3;1;2" gives buttons 1 to 3 the tags "3", "1" and "2" and hides
            // buttons 4 to 8.
            string[] unitOrder = clsStatics.GetSettings(false).UnitOrder.Split(';');
            for (int i = 1; i < 9; i++)
            {
                Button btnUnit = (Button)Controls["btnUnit" + i.ToString()];
                if (i > unitOrder.Count())
                {
                    btnUnit.Visible = false;
                }
                else
                {
                    btnUnit.Click += btnUnit_Click;
                    btnUnit.Tag = unitOrder[i - 1];
                }
            }

        }

        private void frmServingUnits_Load(object sender, EventArgs e)
        {
            tostdb = new tostdbEntities();

            this.tostdb.ServingUnit.Load();
            // Binding to the Local binding list lets edits made in the controls be tracked by the
            // context that SaveChanges later writes.
            this.servingUnitBindingSource.DataSource = tostdb.ServingUnit.Local.ToBindingList();

            // Opens on the unit tied to the first button rather than on the first row.
            servingUnitBindingSource.Position = Convert.ToInt32(btnUnit1.Tag) - 1;
        }

        private void servingUnitBindingSource_PositionChanged(object sender, EventArgs e)
        {
            // Mono raises PositionChanged while the list is set up, before a row is current.
            if (this.servingUnitBindingSource.Position < 0) return;
            ServingUnit servingUnit = (ServingUnit)this.servingUnitBindingSource.Current;

            if (servingUnit.Type == (int)UrunTipi.Tost)
                this.lblTip.Text = "Tost";
            else
                this.lblTip.Text = "Drink";

            for (int i = 1; i < 9; i++)
            {
                Button btnUnit = (Button)Controls["btnUnit" + i.ToString()];
                // Hidden buttons get no Tag, so Convert turns their null into 0.
                if (Convert.ToInt32(btnUnit.Tag) == servingUnit.UnitId)
                    btnUnit.BackColor = System.Drawing.Color.Green;
                else
                    btnUnit.BackColor = System.Drawing.Color.LightGray;
            }
        }

        private void frmServingUnits_FormClosing(object sender, FormClosingEventArgs e)
        {
            tostdb.Dispose();
        }

        private void btnUnit_Click(object sender, EventArgs e)
        {
            int unitID = Convert.ToInt32(((Button)sender).Tag);

            this.servingUnitBindingSource.Position = unitID - 1;
        }

        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            OnScreenKeyboard.ToggleVisibility();
        }

        private void servingUnitBindingNavigatorSaveItem_Click(object sender, EventArgs e)
        {
            this.Validate();
            // Mono does not implement Validate, so the focused box's edit is written here.
            if (this.ActiveControl != null)
                foreach (Binding b in this.ActiveControl.DataBindings) b.WriteValue();
            // EndEdit has to run before SaveChanges, or the open edit on the current row would not
            // be saved.
            this.servingUnitBindingSource.EndEdit();
            this.tostdb.SaveChanges();

            // Runs after the save so that the values it refreshes include these edits.
            clsStatics.UpdateServingUnitsParamtersFromDB();
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            ServingUnit servingUnit = (ServingUnit)this.servingUnitBindingSource.Current;

            frmHWTest frmTest = new frmHWTest();
            frmTest.InitHWTest(servingUnit.UnitId);
            frmTest.ShowDialog();
            // ShowDialog returns only when the test form closes, so it is disposed here.
            frmTest.Dispose();
        }
    }
}
