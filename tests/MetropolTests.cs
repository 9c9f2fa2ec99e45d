/*
 * Runs meal-card QR payments through PaymentViewModel on a shown form, with a Python script
 * serving the sale and inquiry endpoints on a free local port. A test selects the QR method, takes
 * the token the model shows, and pays it by posting to the script's /pay endpoint. The model's
 * inquiry polling then sees the payment and either lowers the balance or closes the form. The
 * unpaid, cancelled and unreachable cases check that the token is cleared and the selection page
 * returns, and the last test calls MetropolClient directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TostOtomatv1.metropol;
using TostOtomatv1.PaymentSystem;
using Xunit;

namespace TostOtomatv1.Tests
{
    /// <summary>
    /// Meal-card QR payment as PaymentViewModel runs it on a shown PaymentForm, against the QR
    /// sale service stand-in (stubs/metropol/metropol_stub.py).
    /// </summary>
    public class MetropolTests : IDisposable
    {
        /// <summary>
        /// Servers started by StartStub are owned here and stopped in Dispose after each test.
        /// </summary>
        readonly Procs procs = new Procs();

        public MetropolTests() { PaymentTests.OrderOneAyran(false); }

        public void Dispose() { procs.Dispose(); }

        static void SetUrls(string baseUrl)
        {
            // Both endpoint settings are set together so that the sale and the inquiry reach the
            // same server.
            Properties.Settings.Default["QrSalePos_Url"] = baseUrl + "/QrSalePos";
            Properties.Settings.Default["QrSalePosInquiry_Url"] = baseUrl + "/QrSalePosInquiry";
        }

        /// <summary>Starts the stand-in on a free port; an unpaid inquiry waits holdSeconds.</summary>
        string StartStub(string holdSeconds)
        {
            int port = Procs.FreePort();
            // --hold sets how long an unpaid inquiry waits before answering, and short holds make
            // the model's tries run out quickly.
            procs.Server("python3", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "metropol_stub.py") + " --port " + port + " --hold " + holdSeconds, port);
            SetUrls("http://127.0.0.1:" + port);
            return "http://127.0.0.1:" + port;
        }

        /// <summary>Chooses Metropol and waits for the QR page with a token other than the last one.</summary>
        static string PayByQr(PaymentRun run)
        {
            // The previous token is read first so the wait below cannot match a QR left over from
            // an earlier selection.
            string last = run.Ui(() => run.Model.QrToken);
            run.Select(PaymentViewModel.PaymentTypes.Metropol);
            run.WaitFor(() => run.Model.CurrentUIMode == UIModes.MetropolPage && !string.IsNullOrEmpty(run.Model.QrToken) && run.Model.QrToken != last);
            return run.Model.QrToken;
        }

        static void PayToken(string url, string token, double amount)
        {
            // The amount is formatted with the invariant culture so it always uses a dot as the
            // decimal separator.
            using (var wc = new WebClient())
                wc.UploadString(url + "/pay", "token=" + token + "&amount=" + amount.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        static void AssertSaved(decimal paid)
        {
            using (var db = new tostdbEntities())
            {
                var p = db.Payments.Single();
                Assert.Equal("Metropol", p.Method);
                Assert.Equal(paid, p.TotalPayment);
                Assert.Single(db.Orders);
            }
        }

        [Fact]
        public void PartPaidQrShowsTheRestThenFullPaymentSavesTheSale()
        {
            string url = StartStub("3");
            using var run = new PaymentRun(12.5m);
            // Paying 5 of 12.5 through the first QR leaves 7.5, which lblKalan shows after the
            // model returns to selection.
            PayToken(url, PayByQr(run), 5);
            run.WaitFor(() => run.Model.CurrentUIMode == UIModes.SelectionPage);
            Assert.Equal("7.5 ₺", run.Ui(() => run.Form.Controls.Find("lblKalan", true)[0].Text));

            // A second QR with a new token covers the remaining 7.5, bringing PayedMetropol to
            // 12.5.
            PayToken(url, PayByQr(run), 7.5);
            Assert.Equal(DialogResult.OK, run.Closed());
            Assert.Equal(12.5m, run.Model.PayedMetropol);
            AssertSaved(12.5m);
        }

        [Fact]
        public void UnpaidQrIsCancelledWhenTheTriesRunOut()
        {
            // A 0.1-second hold makes each unpaid inquiry answer fast, so the tries run out with
            // no payment made.
            StartStub("0.1");
            using var run = new PaymentRun(12.5m);
            PayByQr(run);
            run.WaitFor(() => run.Model.CurrentUIMode == UIModes.SelectionPage);
            Assert.Equal("", run.Model.QrToken);
            Assert.Equal(0m, run.Model.PayedMetropol);
        }

        [Fact]
        public void PaymentMadeAsPollingStopsIsStillCaught()
        {
            string url = StartStub("3");
            using var run = new PaymentRun(12.5m);
            string token = PayByQr(run);
            // Cancel runs on the UI thread, and the payment is made only after polling has stopped
            // and the token is cleared, yet the form still closes with OK and the sale is saved.
            run.Ui(() => run.Model.UI_CancelButtonPressed());
            run.WaitFor(() => run.Model.QrToken == "");
            PayToken(url, token, 12.5);
            Assert.Equal(DialogResult.OK, run.Closed());
            AssertSaved(12.5m);
        }

        [Fact]
        public void ServiceNotRunningOrRefusingTheSaleShowsTheUnavailableMessage()
        {
            // A free port with nothing listening, so the first pass finds no service at all.
            string url = "http://127.0.0.1:" + Procs.FreePort();
            SetUrls(url);
            using var run = new PaymentRun(12.5m);
            using var refusing = new HttpListener();
            refusing.Prefixes.Add(url + "/");
            // On the second pass, the listener on the same address answers the sale with Success
            // false.
            foreach (bool answers in new[] { false, true })
            {
                if (answers)
                {
                    // The service answers, and refuses the sale.
                    refusing.Start();
                    // Serves exactly one request, which is the sale call of the second pass.
                    Task.Run(() =>
                    {
                        var c = refusing.GetContext();
                        byte[] body = System.Text.Encoding.UTF8.GetBytes("{\"Success\":false,\"ErrorCode\":12,\"ErrorMessage\":\"Terminal tanımsız\"}");
                        c.Response.OutputStream.Write(body, 0, body.Length);
                        c.Response.Close();
                    });
                }
                run.Select(PaymentViewModel.PaymentTypes.Metropol);
                run.WaitFor(() => run.Model.CurrentUIMode == UIModes.Message);
                Assert.StartsWith("Metropol ödeme sistemi şu anda kullanılamıyor.", run.Model.Message);
                // The message page must give way to selection before the next Select.
                run.WaitFor(() => run.Model.CurrentUIMode == UIModes.SelectionPage);
            }
        }

        [Fact]
        public async Task InquiryNeedsTheLastSaleToHaveSucceeded()
        {
            StartStub("0.1");
            var client = new MetropolClient();
            // Before any sale, the inquiry fails and leaves no inquiry response.
            Assert.False(await client.QrSalePosInquiry(CancellationToken.None));
            Assert.Null(client.qrSaleInquiryResponse);

            Assert.True(await client.QrSalePos(12.5m, CancellationToken.None));
            // Pointing the sale URL at an unused port makes the next sale fail, and the inquiry
            // then fails too even though an earlier sale succeeded.
            client.QrSalePos_Url = "http://127.0.0.1:" + Procs.FreePort() + "/QrSalePos";
            Assert.False(await client.QrSalePos(12.5m, CancellationToken.None));
            Assert.False(await client.QrSalePosInquiry(CancellationToken.None));
        }
    }
}
