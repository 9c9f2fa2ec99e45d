/*
 * Each button opens one operator tool as a modal dialog: the handler builds a fresh form, blocks
 * on ShowDialog until the operator closes it, then disposes it. Only one tool is open at a time,
 * and this screen comes back when it closes.
 */
using System;
using System.Windows.Forms;
using TostOtomatv1.PaymentSystem;

namespace TostOtomatv1
{
    /// <summary>
    /// The operator's screen behind the password: opens the units' parameters, cassette filling,
    /// the units' live view and the card reader test.
    /// </summary>
    public partial class frmSettings : Form
    {
        public frmSettings()
        {
            InitializeComponent();
        }

        private void btnServingUnits_Click(object sender, EventArgs e)
        {
            frmServingUnits f = new frmServingUnits();
            f.ShowDialog();
            // A form shown with ShowDialog is only hidden when it closes, not disposed, so each
            // handler disposes it itself.
            f.Dispose();
        }

        private void btnKasetDolum_Click(object sender, EventArgs e)
        {
            frmKasetDolum f = new frmKasetDolum();
            f.ShowDialog();
            f.Dispose();
        }

        private void btnServiceUnits_Click(object sender, EventArgs e)
        {
            frmServiceUnits f = new frmServiceUnits();
            f.ShowDialog();
            f.Dispose();
        }

        private void btnNayaxTest_Click(object sender, EventArgs e)
        {
            NayaxTest f = new NayaxTest();
            f.ShowDialog();
            f.Dispose();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
