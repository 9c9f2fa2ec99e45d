/*
 * Runs VendingService.exe under mono on a free local port, points the ServiceUrl setting at it,
 * and drives clsRoFoods and RestService against it. A meal-card transaction is created, turned
 * into a QR code, and checked before and after the service's pay page is fetched. The failure
 * cases check that null is returned and what gets logged.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using TostOtomatv1.rofoods;
using TostOtomatv1.servis;
using Xunit;

namespace TostOtomatv1.Tests
{
    public class VendingServiceTests
    {
        static int StartVending(Procs procs)
        {
            int port = Procs.FreePort();
            // ServiceUrl is a process-wide setting, so every client made afterwards talks to this
            // service.
            Properties.Settings.Default["ServiceUrl"] = "http://127.0.0.1:" + port + "/api/Rofoods";
            procs.Server("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VendingService.exe") + "\" " + port, port);
            return port;
        }

        [Fact]
        public async Task MealCardTransactionIsCreatedCheckedAndPaid()
        {
            using (var procs = new Procs())
            {
                int port = StartVending(procs);
                var roFoods = new clsRoFoods();
                RofoodsApiParams t = await roFoods.CreateTransaction(new RofoodsApiParams { Amount = 12.5 }, 5);
                Assert.Equal(12.5, t.Amount);
                Assert.False(string.IsNullOrEmpty(t.Token));
                using (Image qr = roFoods.GetQRImage(t.Token))
                    Assert.Equal(new Size(256, 256), qr.Size);
                // The status is 0 until the pay page is fetched with the token, and 1 after that.
                Assert.Equal(0, (await roFoods.CheckTransaction(new RofoodsApiParams { Token = t.Token }, 5)).Status);

                using (var http = new HttpClient())
                    await http.GetStringAsync("http://127.0.0.1:" + port + "/pay?token=" + t.Token);
                Assert.Equal(1, (await roFoods.CheckTransaction(new RofoodsApiParams { Token = t.Token }, 5)).Status);

                // One RestService, its timeout set before each request.
                var rest = new RestService();
                for (int i = 0; i < 2; i++)
                {
                    // The same RestService is used twice, with its timeout set before each
                    // request.
                    rest.SetTimeout(5);
                    var check = new RestCommObject { CommandObj = new WebApiCommand(WebApiCommand.APICMD_ROFOODS_CHECK_TRANSACTION, 0, "").ToString(), Object1 = "{\"Token\":\"" + t.Token + "\"}" };
                    Assert.Contains("\"Status\":1", (await rest.MakePostRequest(check)).Object1);
                }
            }
        }

        [Fact]
        public async Task ErrorAnswerWrongAddressAndNoServiceGiveNull()
        {
            var roFoods = new clsRoFoods();
            int port;
            using (var procs = new Procs())
            {
                port = StartVending(procs);
                // An unknown token gives null and is logged as unknown.
                Assert.Null(await roFoods.CheckTransaction(new RofoodsApiParams { Token = "nosuchtoken" }, 5));
                Properties.Settings.Default["ServiceUrl"] = "http://127.0.0.1:" + port + "/api/Other";
                // A wrong path also gives null.
                Assert.Null(await roFoods.CreateTransaction(new RofoodsApiParams { Amount = 1 }, 5));
            }
            // Restoring the right path after the service has stopped leaves only the lost
            // connection to explain the null, which is logged as having no connection.
            Properties.Settings.Default["ServiceUrl"] = "http://127.0.0.1:" + port + "/api/Rofoods";
            Assert.Null(await roFoods.CreateTransaction(new RofoodsApiParams { Amount = 1 }, 5));
            string log = TestDb.LogText();
            Assert.Contains("RofoodsCheckTransaction : Unknown token nosuchtoken", log);
            Assert.Contains("RofoodsCreateTransaction : No connection to servis.", log);
        }
    }
}
