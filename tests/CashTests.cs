using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TostOtomatv1.NV9USB;
using TostOtomatv1.PaymentSystem;
using Xunit;

namespace TostOtomatv1.Tests
{
    /// <summary>
    /// Cash payment as PaymentViewModel runs it: a PaymentForm on its own UI thread, CashSystem's
    /// GetPayment started on that thread, coins and notes appended to the stand-ins' input files.
    /// </summary>
    public class CashTests : IDisposable
    {
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        // One UI thread for the class that never ends: Mono posts every WinForms continuation
        // through one control made on the first UI thread.
        static readonly SynchronizationContext ui = StartUIThread();
        PaymentForm form;
        PaymentViewModel model;

        static SynchronizationContext StartUIThread()
        {
            SynchronizationContext ctx = null;
            var ready = new ManualResetEventSlim();
            var t = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                ctx = SynchronizationContext.Current;
                ready.Set();
                Application.Run();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            ready.Wait(10000);
            return ctx;
        }

        public CashTests()
        {
            TestDb.Fresh();
            foreach (var f in new[] { "coins.txt", "notes.txt", "tubes.txt" })
                File.Delete(Path.Combine(Dir, f));
            ui.Send(_ => { form = new PaymentForm(); form.Show(); model = form.GetPaymentModel(); }, null);
        }

        public void Dispose()
        {
            ui.Send(_ => form.Close(), null);
        }

        T OnUI<T>(Func<T> f) { T r = default(T); ui.Send(_ => r = f(), null); return r; }

        static void Append(string file, string line) { File.AppendAllText(Path.Combine(Dir, file), line + "\n"); }

        static void WaitFor(Func<bool> cond)
        {
            for (int i = 0; i < 200 && !cond(); i++) Thread.Sleep(50);
            Assert.True(cond());
        }

        /// <summary>Starts GetPayment the way the view model does and waits for the cash page.</summary>
        Task<GetPaymentResult> StartCash(CashSystem cash, decimal amount)
        {
            var pay = OnUI(() => { model.UI_StartPayment(amount, false); return cash.GetPayment(amount); });
            WaitFor(() => model.CurrentUIMode == UIModes.CasePage);
            return pay;
        }

        [Fact]
        public void CashPaymentGivesChangeFromTubes()
        {
            File.WriteAllText(Path.Combine(Dir, "tubes.txt"), "1 20\n0.5 20\n");
            var cash = new CashSystem(model);
            var pay = StartCash(cash, 7.5m);
            Assert.True(OnUI(() => model.BILLTYPE_5 && model.BILLTYPE_10 && model.BILLTYPE_20));

            Append("coins.txt", "0.5");
            Append("notes.txt", "10");
            Assert.True(pay.Wait(20000));
            Assert.Equal(GetPaymentResult.FullPayment, pay.Result);
            Assert.Equal(0.5m, model.PayedCoin);
            Assert.Equal(10m, model.PayedBill);
            Assert.Equal(3m, model.RefundAmount);
            Assert.Equal(3m, model.DispensedRefund);
            Assert.Equal(UIModes.RefundPage, model.CurrentUIMode);
            Assert.Equal(model.TotalPayed.ToString("0.## ₺"), OnUI(() => form.Controls.Find("lblOdenen", true)[0].Text));
        }

        [Fact]
        public void NoteTheTubesCannotChangeOrAbove20IsRejected()
        {
            File.WriteAllText(Path.Combine(Dir, "tubes.txt"), "1 10\n");
            var cash = new CashSystem(model);
            var pay = StartCash(cash, 7.5m);
            Assert.True(OnUI(() => model.BILLTYPE_5 && model.BILLTYPE_10 && !model.BILLTYPE_20));

            Append("notes.txt", "20");
            WaitFor(() => model.CashErrMsg == "Üzgünüm. Şu anda 20 TL kabul edemiyorum.");
            Append("notes.txt", "50");
            WaitFor(() => model.CashErrMsg == "20 TL üzeri kabul edilmiyor.");
            Append("coins.txt", "escrow");
            Assert.True(pay.Wait(20000));
            Assert.Equal(GetPaymentResult.Canceled, pay.Result);
            Assert.Equal(0m, model.PayedBill);
        }

        [Fact]
        public void FailedSmallerNoteCheckTurnsOffLargerOnes()
        {
            // Coins of 2 change 10 but not 5; 10 and 20 are not even tried.
            File.WriteAllText(Path.Combine(Dir, "tubes.txt"), "2 10\n");
            var cash = new CashSystem(model);
            var pay = StartCash(cash, 7.5m);
            Assert.False(OnUI(() => model.BILLTYPE_5 || model.BILLTYPE_10 || model.BILLTYPE_20));
            cash.CancelSource.Cancel();
            Assert.True(pay.Wait(20000));
        }

        [Fact]
        public void EscrowLeverCancelsAndPaidCashIsRefunded()
        {
            File.WriteAllText(Path.Combine(Dir, "tubes.txt"), "1 20\n");
            var cash = new CashSystem(model);
            var pay = StartCash(cash, 7.5m);
            Append("coins.txt", "1");
            Append("notes.txt", "5");
            WaitFor(() => model.TotalPayed == 6m);
            Append("coins.txt", "escrow");
            Assert.True(pay.Wait(20000));
            Assert.Equal(GetPaymentResult.PartialPayment, pay.Result);

            var refund = OnUI(() => cash.MakeRefund(model.TotalPayed - model.DispensedRefund, null));
            Assert.True(refund.Wait(20000));
            Assert.Equal(6m, model.RefundAmount);
            Assert.Equal(6m, model.DispensedRefund);
        }

        [Fact]
        public void RefundBeyondTubesIsReportedIncomplete()
        {
            File.WriteAllText(Path.Combine(Dir, "tubes.txt"), "1 2\n");
            string logDir = Loging.Log.LogDir;
            Loging.Log.LogDir = Path.Combine(Path.GetTempPath(), "cashlog-" + Guid.NewGuid().ToString("N"));
            var cash = new CashSystem(model);
            var refund = OnUI(() => cash.MakeRefund(5m, null));
            Assert.True(refund.Wait(20000));
            Assert.Equal(5m, model.RefundAmount);
            Assert.Equal(2m, model.DispensedRefund);
            Assert.Contains("Refund not complete.", File.ReadAllText(Directory.GetFiles(Loging.Log.LogDir)[0]));
            Loging.Log.LogDir = logDir;
        }

        [Fact]
        public void BillAcceptorPollReportsEscrowedAndStackedNote()
        {
            var acceptor = new NV9USB_BillAcceptor();
            double escrowed = 0, stacked = 0;
            acceptor.HandleEscrowedEvent += (s, e) => escrowed = acceptor.BillValue;
            acceptor.HandleStackedEvent += (s, e) => stacked = acceptor.BillValue;
            acceptor.StartPoll();
            WaitFor(() => acceptor.Connected);
            Append("notes.txt", "20");
            WaitFor(() => stacked == 20);
            Assert.Equal(20, escrowed);
            acceptor.StopPoll();
        }
    }
}
