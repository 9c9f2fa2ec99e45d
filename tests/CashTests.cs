/*
 * Drives cash sales end to end on a shown payment form. Each test orders one item and empties the
 * coin, note and tube files, then appends coins and notes as input lines and waits for the view
 * model to react. StartCash writes the tube contents and selects cash for 7.5 before any input is
 * appended, so the accepted-note flags reflect those tubes. Results are read back from the model,
 * the form's labels, the database and the mail folder under the directory that OrderOneAyran
 * returns. The last test polls the bill acceptor class directly, with no form.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TostOtomatv1.NV9USB;
using TostOtomatv1.PaymentSystem;
using Xunit;

namespace TostOtomatv1.Tests
{
    /// <summary>
    /// Cash payment as PaymentViewModel runs it on a shown PaymentForm: coins and notes appended
    /// to the stand-ins' input files, starting tubes in tubes.txt.
    /// </summary>
    public class CashTests
    {
        /// <summary>
        /// Input and tube files sit beside the test binaries, and the constructor and Append both
        /// resolve file names against this directory.
        /// </summary>
        static readonly string ProgramDir = AppDomain.CurrentDomain.BaseDirectory;
        readonly string dir;

        public CashTests()
        {
            // Keeps the per-test directory, because the refund test looks for its
            // incomplete-refund record in that directory's mails folder.
            dir = PaymentTests.OrderOneAyran(false);
            // Deleting leftovers means each test starts with no queued coins or notes and no tubes
            // left from an earlier test.
            foreach (var f in new[] { "coins.txt", "notes.txt", "tubes.txt" })
                File.Delete(Path.Combine(ProgramDir, f));
        }

        /// <summary>
        /// Writes one line per call, so several coins or notes can queue in order in one file.
        /// </summary>
        static void Append(string file, string line) { File.AppendAllText(Path.Combine(ProgramDir, file), line + "\n"); }

        /// <summary>Chooses cash on a form for 7.5 and waits for the cash page.</summary>
        static PaymentRun StartCash(string tubes)
        {
            File.WriteAllText(Path.Combine(ProgramDir, "tubes.txt"), tubes);
            var run = new PaymentRun(7.5m);
            run.Select(PaymentViewModel.PaymentTypes.Cash);
            run.WaitFor(() => run.Model.CurrentUIMode == UIModes.CasePage);
            return run;
        }

        [Fact]
        public void CashPaymentGivesChangeAndSavesTheSale()
        {
            // The tubes hold coins of 1 and 0.5, which is enough for notes of 5, 10 and 20 all to
            // be enabled.
            using var run = StartCash("1 20\n0.5 20\n");
            Assert.True(run.Ui(() => run.Model.BILLTYPE_5 && run.Model.BILLTYPE_10 && run.Model.BILLTYPE_20));
            Append("coins.txt", "0.5");
            Append("notes.txt", "10");
            // Reaching the refund page shows that the amount paid covered the price.
            run.WaitFor(() => run.Model.CurrentUIMode == UIModes.RefundPage);
            Assert.Equal(DialogResult.OK, run.Closed());
            Assert.Equal("10.5 ₺", run.Ui(() => run.Form.Controls.Find("lblOdenen", true)[0].Text));
            using (var db = new tostdbEntities())
            {
                var p = db.Payments.Single();
                Assert.Equal("Cash", p.Method);
                // The order is coin, bill, total, return, dispensed: 0.5 + 10 = 10.5 is paid, 10.5
                // − 7.5 = 3 is returned, and all 3 are dispensed.
                Assert.Equal(new[] { 0.5m, 10m, 10.5m, 3m, 3m }, new[] { p.CoinAmount, p.BillAmount, p.TotalPayment, p.ReturnAmount, p.TotalDispensed });
                Assert.Single(db.Orders);
            }
        }

        [Fact]
        public void NoteTheTubesCannotChangeOrAbove20IsRejected()
        {
            using var run = StartCash("1 10\n");
            Assert.True(run.Ui(() => run.Model.BILLTYPE_5 && run.Model.BILLTYPE_10 && !run.Model.BILLTYPE_20));
            // The 20 is turned away with the cannot-accept message because its flag is off, and
            // the 50 gets the above-20 message; neither adds to PayedBill.
            Append("notes.txt", "20");
            run.WaitFor(() => run.Model.CashErrMsg == "Üzgünüm. Şu anda 20 TL kabul edemiyorum.");
            Append("notes.txt", "50");
            run.WaitFor(() => run.Model.CashErrMsg == "20 TL üzeri kabul edilmiyor.");
            Assert.Equal(0m, run.Model.PayedBill);
        }

        [Fact]
        public void FailedSmallerNoteCheckTurnsOffLargerOnes()
        {
            // Coins of 2 change 10 but not 5; 10 and 20 are not even tried.
            using var run = StartCash("2 10\n");
            Assert.False(run.Ui(() => run.Model.BILLTYPE_5 || run.Model.BILLTYPE_10 || run.Model.BILLTYPE_20));
        }

        [Fact]
        public void EscrowLeverEndsPartPaymentAndCancelGivesTheCashBack()
        {
            using var run = StartCash("1 20\n");
            Append("coins.txt", "1");
            Append("notes.txt", "5");
            // The 1 + 5 = 6 must be counted before the lever line, so the escrow acts on a part
            // payment.
            run.WaitFor(() => run.Model.TotalPayed == 6m);
            Append("coins.txt", "escrow");
            run.WaitFor(() => run.Model.CurrentUIMode == UIModes.SelectionPage);
            // 7.5 − 6 = 1.5 is still owed when control returns to the selection page.
            Assert.Equal(1.5m, run.Model.Balance);

            // Cancelling from the selection page gives back all 6 paid, and no payment row is
            // saved.
            run.Click("btnCancel");
            Assert.Equal(DialogResult.Cancel, run.Closed());
            Assert.Equal(6m, run.Model.RefundAmount);
            Assert.Equal(6m, run.Model.DispensedRefund);
            using (var db = new tostdbEntities())
                Assert.Empty(db.Payments);
        }

        [Fact]
        public async Task RefundBeyondTubesIsReportedIncompleteAndTakesNoCoin()
        {
            // Two coins of 1 can cover only 2 of the 5 to be refunded.
            File.WriteAllText(Path.Combine(ProgramDir, "tubes.txt"), "1 2\n");
            var model = UI.Run(() => new PaymentForm().GetPaymentModel());
            // MakeRefund is called directly on the UI thread, using a model from a fresh form
            // rather than one from a sale.
            var refund = UI.Run(() => new CashSystem(model).MakeRefund(5m, null));
            UI.WaitFor(() => model.CurrentUIMode == UIModes.RefundPage);
            // A coin inserted while the refund runs must not be credited, so PayedCoin stays 0.
            Append("coins.txt", "1");
            // The 20-second delay bounds the wait; getting the refund task back proves that it
            // finished rather than timed out.
            Assert.Same(refund, await Task.WhenAny(refund, Task.Delay(20000)));
            UI.Run(() => model.UIForm.Dispose());
            Assert.Equal(0m, model.PayedCoin);
            Assert.Equal(5m, model.RefundAmount);
            Assert.Equal(2m, model.DispensedRefund);
            // The shortfall of 5 − 2 = 3 is reported as a single mail record in the order
            // directory.
            Assert.Contains("REFUND NOT COMPLETE", File.ReadAllText(Directory.GetFiles(Path.Combine(dir, "mails")).Single()));
        }

        [Fact]
        public void BillAcceptorPollReportsEscrowedAndStackedNote()
        {
            var acceptor = new NV9USB_BillAcceptor();
            double escrowed = 0, stacked = 0;
            // Both handlers read BillValue when their event fires, and the escrowed value is
            // checked after stacking, so the 20 must have passed through escrow first.
            acceptor.HandleEscrowedEvent += (s, e) => escrowed = acceptor.BillValue;
            acceptor.HandleStackedEvent += (s, e) => stacked = acceptor.BillValue;
            acceptor.StartPoll();
            try
            {
                // Waits up to 10 seconds for the poll to report a connection before a note is fed
                // in.
                Assert.True(System.Threading.SpinWait.SpinUntil(() => acceptor.Connected, 10000));
                Append("notes.txt", "20");
                Assert.True(System.Threading.SpinWait.SpinUntil(() => stacked == 20, 10000));
                Assert.Equal(20, escrowed);
            }
            finally { acceptor.StopPoll(); }
        }
    }
}
