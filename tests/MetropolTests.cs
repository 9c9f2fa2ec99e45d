using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TostOtomatv1.metropol;
using TostOtomatv1.PaymentSystem;
using Xunit;

namespace TostOtomatv1.Tests
{
    /// <summary>
    /// Meal-card QR payment against the QR sale service stand-in (stubs/metropol/metropol_stub.py),
    /// run on a PaymentForm's UI thread as the payment form runs it.
    /// </summary>
    public class MetropolTests : IDisposable
    {
        static readonly SynchronizationContext ui = StartUIThread();
        Process stub;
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

        public MetropolTests()
        {
            ui.Send(_ => { form = new PaymentForm(); form.Show(); model = form.GetPaymentModel(); model.UI_StartPayment(12.5m, false); }, null);
        }

        public void Dispose()
        {
            ui.Send(_ => form.Close(), null);
            if (stub != null) { stub.Kill(); stub.WaitForExit(5000); }
        }

        static void SetUrls(string baseUrl)
        {
            Properties.Settings.Default["QrSalePos_Url"] = baseUrl + "/QrSalePos";
            Properties.Settings.Default["QrSalePosInquiry_Url"] = baseUrl + "/QrSalePosInquiry";
        }

        /// <summary>Starts the stand-in on a free port; an unpaid inquiry waits holdSeconds.</summary>
        string StartStub(double holdSeconds)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "metropol", "metropol_stub.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            var psi = new ProcessStartInfo("python3", "stubs/metropol/metropol_stub.py --hold " + holdSeconds.ToString(System.Globalization.CultureInfo.InvariantCulture))
            { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            stub = Process.Start(psi);
            stub.BeginErrorReadLine();
            var line = stub.StandardOutput.ReadLineAsync();
            Assert.True(line.Wait(10000), "stand-in did not start");
            string url = "http://" + line.Result.Split(' ')[1];
            SetUrls(url);
            return url;
        }

        Task<GetPaymentResult> Run(MetropolSystem system, decimal amount)
        {
            Task<GetPaymentResult> task = null;
            ui.Send(_ => task = system.GetPayment(amount), null);
            return task;
        }

        static async Task<T> Within<T>(Task<T> task, int ms)
        {
            Assert.Same(task, await Task.WhenAny(task, Task.Delay(ms)));
            return task.Result;
        }

        string WaitForToken()
        {
            Assert.True(SpinWait.SpinUntil(() => !string.IsNullOrEmpty(model.QrToken), 10000));
            return model.QrToken;
        }

        static void PayToken(string url, string token, double amount)
        {
            using (var wc = new WebClient())
                wc.UploadString(url + "/pay", "token=" + token + "&amount=" + amount.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        [Theory]
        [InlineData(12.5, GetPaymentResult.FullPayment)]
        [InlineData(5.0, GetPaymentResult.PartialPayment)]
        public async Task PayingTheQrTokenEndsThePayment(double paid, GetPaymentResult expected)
        {
            string url = StartStub(3);
            var task = Run(new MetropolSystem(model), 12.5m);
            string token = WaitForToken();
            Assert.Equal(UIModes.MetropolPage, model.CurrentUIMode);
            PayToken(url, token, paid);
            Assert.Equal(expected, await Within(task, 10000));
            Assert.Equal((decimal)paid, model.PayedMetropol);
            Assert.Equal(UIModes.PaymentDone, model.CurrentUIMode);
            Assert.Equal("Lütfen QR kodu Metropol uygulamasına okutun.", model.QrMessage);
        }

        [Fact]
        public async Task UnpaidQrIsCancelledWhenTheTriesRunOut()
        {
            StartStub(0.1);
            var task = Run(new MetropolSystem(model), 12.5m);
            WaitForToken();
            Assert.Equal(GetPaymentResult.Canceled, await Within(task, 15000));
            Assert.Equal("", model.QrToken);
            Assert.Equal(0m, model.PayedMetropol);
        }

        [Fact]
        public async Task PaymentMadeAsPollingStopsIsStillCaught()
        {
            string url = StartStub(3);
            var system = new MetropolSystem(model);
            var task = Run(system, 12.5m);
            string token = WaitForToken();
            system.CancelSource.Cancel();
            Assert.True(SpinWait.SpinUntil(() => model.QrToken == "", 10000));
            PayToken(url, token, 12.5);
            Assert.Equal(GetPaymentResult.FullPayment, await Within(task, 10000));
            Assert.Equal(12.5m, model.PayedMetropol);
        }

        [Fact]
        public async Task ServiceNotRunningShowsTheUnavailableMessage()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            SetUrls("http://127.0.0.1:" + port);
            var task = Run(new MetropolSystem(model), 12.5m);
            Assert.Equal(GetPaymentResult.NotStarted, await Within(task, 15000));
            Assert.Equal(UIModes.Message, model.CurrentUIMode);
            Assert.StartsWith("Metropol ödeme sistemi şu anda kullanılamıyor.", model.Message);
        }

        [Fact]
        public async Task InquiryNeedsASaleFirst()
        {
            StartStub(0.1);
            var client = new MetropolClient();
            Assert.False(await client.QrSalePosInquiry(CancellationToken.None));
            Assert.Null(client.qrSaleInquiryResponse);

            Assert.True(await client.QrSalePos(12.5m, CancellationToken.None));
            Assert.True(await client.QrSalePosInquiry(CancellationToken.None));
            Assert.False(client.qrSaleInquiryResponse.Success);
            Assert.Equal(client.qrSalePosResponse.QrToken, client.qrSaleInquiryResponse.QrToken);
        }
    }
}
