using System;
using System.Windows.Forms;

using TostOtomatv1.hw_layer;

namespace TostOtomatv1
{
    public partial class frmHWTest : Form
    {
        service_unit unit1;

        public frmHWTest()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is used. Until then unit1 is null and the button handlers
        /// would throw.
        /// </summary>
        public void InitHWTest(int unit_id)
        {
            unit1 = clsStatics.serial_Worker.GetUnitByID(unit_id);
            this.Text = "HWTest : Addr=" + unit1.Address.ToString();
            timer1.Enabled = true;
            txtUstTempSet.Text = unit1.UstSicaklik_Set.ToString();
            txtAltTempSet.Text = unit1.AltSicaklik_Set.ToString();
        }

        void SetDefaults()
        {
            clsStatics.UpdateServingUnitsParamtersFromDB();
        }
        void RefreshData()
        {
            if (unit1 != null && clsStatics.serial_Worker != null)
            {
                if (clsStatics.serial_Worker.IsWorking())
                {
                    // More than 8 seconds without a response counts as lost; labels keep their
                    // last values in that case.
                    if ((DateTime.Now - unit1.LastResponseTime).TotalSeconds > 8)
                    {
                        lblConnectionStatus.Text = "No response.";
                    }
                    else
                    {
                        lblConnectionStatus.Text = "Connection OK.";
                        // The setpoint boxes are pushed to the unit on every tick while the
                        // connection is live. Text that is not a number in the UInt16 range is
                        // not pushed, and the readings below are still refreshed.
                        if (UInt16.TryParse(txtUstTempSet.Text, out ushort ust)) unit1.UstSicaklik_Set = ust;
                        if (UInt16.TryParse(txtAltTempSet.Text, out ushort alt)) unit1.AltSicaklik_Set = alt;

                        lblAltTemp.Text = unit1.Alt_Sicaklik.ToString();
                        lblUstTemp.Text = unit1.Ust_Sicaklik.ToString();

                       lblLastResponce.Text= unit1.LastResponseTime.ToString();
                       lblProgress.Text = unit1.Prg_Status.ToString();
                       lblKomut.Text = unit1.IstenenUrun.ToString();

                       string seq = unit1.Input_Status;
                       lblInputStatus.Text = seq;
                       // Sensor flags are read by character position in Input_Status, so the
                       // string must be at least 13 characters long. A shorter string throws here,
                       // and the timer handler swallows the exception.
                       if (seq[9] == '1')
                           lblBos1.Text = "DOLU";
                       else
                           lblBos1.Text = "BOS";
                       if (seq[8] == '1')
                           lblBos2.Text = "DOLU";
                       else
                           lblBos2.Text = "BOS";
                       if (seq[7] == '1')
                           lblBos3.Text = "DOLU";
                       else
                           lblBos3.Text = "BOS";
                       if (seq[6] == '1')
                           lblBos4.Text = "DOLU";
                       else
                           lblBos4.Text = "BOS";

                       lblKasetMotor.Text = seq[10].ToString();
                       lblIticiGeride.Text = seq[11].ToString();
                       lblAsansorAlt.Text = seq[12].ToString();

                    }
                }
                else
                {
                    lblConnectionStatus.Text = "Not connected.";
                }
            }
            else
            {
                lblConnectionStatus.Text = "Not connected.";
            }
        }

        #region  Form Actions

        /// <summary>
        /// Runs every 1000 ms. Any exception from RefreshData is discarded so that a bad read does
        /// not stop the timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                RefreshData();
            }
            catch (Exception)
            {
            }
        }

        private void txtUstTempSet_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Polls Prg_Status about once per millisecond for up to timeout seconds, e.g. timeout 5
        /// gives 5000 passes of Sleep(1), so real waiting is usually longer. With rst true it waits
        /// for status 0; otherwise it waits for any value of 1000 or more and returns it. A timeout
        /// returns 0 in both modes.
        /// </summary>
        int WaitPrgStatus(bool rst, int timeout)
        {
            int prg_ret = 0;
            int cntr = timeout * 1000;
            while (cntr-- > 0)
            {
                System.Threading.Thread.Sleep(1);
                // DoEvents keeps the timer and painting alive during the wait, so RefreshData can
                // run inside this loop. Button clicks run too, and DoCommand ignores them.
                System.Windows.Forms.Application.DoEvents();
                prg_ret = unit1.Prg_Status;
                if (rst)
                {
                    if (prg_ret == 0)
                        return 0;
                }
                else
                {
                    if (prg_ret >= 1000)
                        return prg_ret;
                }
            }
            return 0;
        }
        /// <summary>
        /// Set while a command runs, so a click during its wait starts no second command.
        /// </summary>
        bool commandRunning;

        /// <summary>
        /// Order matters: wait for the unit to report idle, publish the command, wait for a result
        /// code, then clear the command back to 0. The first wait is always 5 seconds whatever
        /// timeout is passed in. While a command runs, another returns 0 at once.
        /// </summary>
        int DoCommand(ushort komut, int timeout = 5)
        {
            if (commandRunning)
                return 0;
            commandRunning = true;
            try
            {
                WaitPrgStatus(true, 5);
                unit1.IstenenUrun = komut;
                RefreshData();
                int ret = WaitPrgStatus(false, timeout);
                unit1.IstenenUrun = 0;
                RefreshData();
                return ret;
            }
            finally
            {
                commandRunning = false;
            }
        }
        #endregion

        #region Button Actions

        private void btnIticiIleri_Click(object sender, EventArgs e)
        {
            if (!UInt32.TryParse(txtIticiPulse.Text, out uint step)) return;
            unit1.IticiPos1_Step = step;
            DoCommand(101, 5);
        }

        private void btnIticiGeri_Click(object sender, EventArgs e)
        {
            if (!UInt32.TryParse(txtIticiPulse.Text, out uint step)) return;
            unit1.IticiPos1_Step = step;
            DoCommand(102, 5);
        }

        private void btnIticiRef_Click(object sender, EventArgs e)
        {
            DoCommand(100, 5);
        }

        private void btnAsansorYukari_Click(object sender, EventArgs e)
        {
            if (!UInt32.TryParse(txtAsansorPulse.Text, out uint step)) return;
            unit1.AsansorPos1_Step = step;
            DoCommand(201, 5);
        }

        private void btnAsansorAsagi_Click(object sender, EventArgs e)
        {
            if (!UInt32.TryParse(txtAsansorPulse.Text, out uint step)) return;
            unit1.AsansorPos1_Step = step;
            DoCommand(202, 5);
        }

        private void btnAsansorRef_Click(object sender, EventArgs e)
        {
            DoCommand(200, 5);
        }

        private void btnKasetMotor1_Click(object sender, EventArgs e)
        {
            DoCommand(301, 5);
        }

        private void btnKasetMotor2_Click(object sender, EventArgs e)
        {
            DoCommand(302, 5);
        }

        /// <summary>
        /// Labels are looked up by the name "lblBos" followed by the number, so no is expected to
        /// be 1 to 4. The label shows "---" until a result arrives, and result codes 1000 and 1001
        /// map to DOLU and BOS. Any other code, including 0 on timeout, shows "---" again, as the
        /// refreshes during the command overwrite it.
        /// </summary>
        private void CheckBosSensor(int no)
        {
            Controls["lblBos"+no.ToString()].Text = "---";
            // Refresh repaints the "---" before the blocking command starts.
            this.Refresh();
            int ret = DoCommand((ushort)(800 + no), 5);
            if (ret == 1000)
                Controls["lblBos" + no.ToString()].Text = "DOLU";
            else if (ret == 1001)
                Controls["lblBos" + no.ToString()].Text = "BOS";
            else
                Controls["lblBos" + no.ToString()].Text = "---";
        }

        private void btnChkSensor1_Click(object sender, EventArgs e)
        {
            CheckBosSensor(1);
        }
        
        private void frmHWTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Enabled = false;
        }

        private void btnChkSensor2_Click(object sender, EventArgs e)
        {
            CheckBosSensor(2);
        }

        private void btnChkSensor3_Click(object sender, EventArgs e)
        {
            CheckBosSensor(3);
        }

        private void btnChkSensor4_Click(object sender, EventArgs e)
        {
            CheckBosSensor(4);
        }

        private void btnTostYap1_Click(object sender, EventArgs e)
        {
            SetDefaults();
            // The cooking time must parse as UInt16, or no command is sent. The 120-second wait
            // covers the whole cook cycle.
            if (!UInt16.TryParse(txtPisirmeSuresi.Text, out ushort sure)) return;
            unit1.TostPisirmeSuresi = sure;
            DoCommand(501, 120);
        }

        private void btnTostYap2_Click(object sender, EventArgs e)
        {
            SetDefaults();
            if (!UInt16.TryParse(txtPisirmeSuresi.Text, out ushort sure)) return;
            unit1.TostPisirmeSuresi = sure;
            DoCommand(502, 120);
        }

        private void btnDrinkVer_Click(object sender, EventArgs e)
        {
            SetDefaults();
            DoCommand(703, 10);
        }

        private void btnDrinkRef_Click(object sender, EventArgs e)
        {
            DoCommand(700, 10);
        }

        private void btnDrinkPos_Click(object sender, EventArgs e)
        {
            SetDefaults();
            DoCommand(701, 5);
        }

        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            OnScreenKeyboard.ToggleVisibility();
        }

        private void btnRoleTetik_Click(object sender, EventArgs e)
        {
            DoCommand(900, 5);
        }

        private void lblIticiGeride_Click(object sender, EventArgs e)
        {

        }

        private void btnTostSelfTest_Click(object sender, EventArgs e)
        {
            // The self test is sent only to units of type Tost; for other types the click does
            // nothing.
            if (unit1.UnitType == UrunTipi.Tost)
            {
                SetDefaults();
                DoCommand(910, 5);
            }
        }

        private void btnTostDusur1_Click(object sender, EventArgs e)
        {
            DoCommand(303, 5);
        }

        private void btnTostDusur2_Click(object sender, EventArgs e)
        {
            DoCommand(304, 5);
        }

        #endregion



    }
}
