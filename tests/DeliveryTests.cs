using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace TostOtomatv1.Tests
{
    /// <summary>
    /// frmTeslimat delivers the JobList rows through the serial worker to the unit simulator on a
    /// socat pty pair (the test host preloads the modem-line library, see the csproj).
    /// </summary>
    public class DeliveryTests : IDisposable
    {
        readonly Procs procs = new Procs();
        readonly string mailDir;

        public DeliveryTests()
        {
            string dir = TestDb.Fresh();
            mailDir = Path.Combine(dir, "mails");
            // unit 1: toasts, cassette 1 empty in the unit; unit 2: toasts, with no unit answering; unit 5: drinks
            procs.Units(dir, "1:0,1 3:2,2 5:5 --speed 100");
            TestDb.Sql("UPDATE ServingUnit SET Active = (UnitId IN (1, 2, 3, 5))");
            TestDb.Sql("INSERT INTO Products (Id, DisplayName, Type, Price) VALUES (1, 'Kaşarlı', 1, 50), (2, 'Sucuklu', 1, 60), (3, 'Ayran', 0, 10)");
            TestDb.Sql("UPDATE Kasetler SET ProductID = 1, StockAmount = 5 WHERE KasetID IN (1, 3, 5)");
            TestDb.Sql("UPDATE Kasetler SET ProductID = 2, StockAmount = 5 WHERE KasetID IN (2, 6)");
            TestDb.Sql("UPDATE Kasetler SET ProductID = 3, StockAmount = 5 WHERE KasetID = 9");
            TestDb.Sql("INSERT INTO Orders (Id, DeliveryStatus, OrderTime) VALUES (1, '', '2024-01-01')");
            clsStatics.serial_Worker.Start();
            SpinWait.SpinUntil(() => clsStatics.serial_Worker.service_units.All(u => u.ServingUnitID == 2 || !u.Active || u.LastResponseTime != DateTime.MinValue), 5000);
        }

        public void Dispose() { procs.Dispose(); }

        static void AddJob(int product, int kaset, int unit, int pisirme)
        {
            TestDb.Sql("INSERT INTO JobList (ProductID, KasetID, UnitID, PisirmeSekli) VALUES (@p0, @p1, @p2, @p3)", product, kaset, unit, pisirme);
            TestDb.Sql("INSERT INTO OrderItems (OrderId, JobID, ProductID) SELECT 1, MAX(JobID), @p0 FROM JobList", product);
        }

        /// <summary>Shows the form until it closes itself; returns each line's state, in JobID order.</summary>
        static string[] Deliver() => UI.Run(() =>
        {
            using (var f = new frmTeslimat())
            {
                f.ShowDialog();
                using (var db = new tostdbEntities())
                {
                    return db.JobList.OrderBy(j => j.JobID).ToList().Select(j => f.Controls.Find("lblDurum" + j.JobID, true)[0].Text).ToArray();
                }
            }
        }, 120000);

        static int[] Stock()
        {
            using (var db = new tostdbEntities())
            {
                return db.Kasetler.OrderBy(k => k.KasetID).Select(k => k.StockAmount).ToArray();
            }
        }

        [Fact]
        public void TwoToastsAndADrinkAreDelivered()
        {
            AddJob(1, 5, 3, 2);   // 90 s, cassette 1 of unit 3
            AddJob(2, 6, 3, 3);   // 150 s, cassette 2 of unit 3
            AddJob(3, 9, 5, 1);
            Stopwatch sw = Stopwatch.StartNew();
            Assert.Equal(new[] { "TAMAMLANDI", "TAMAMLANDI", "TAMAMLANDI" }, Deliver());
            // the simulator cooks TostPisirmeSuresi / 100 seconds, the form closes 5 s after the last
            Assert.True(sw.Elapsed.TotalSeconds >= 5 + 2.4, sw.Elapsed.ToString());
            Assert.Equal(150, clsStatics.serial_Worker.GetUnitByID(3).TostPisirmeSuresi);
            Assert.Equal(new[] { 5, 5, 5, 0, 4, 4, 0, 0, 4, 0, 0, 0 }, Stock());
            Assert.Empty(Directory.GetFiles(mailDir));
            using (var db = new tostdbEntities())
            {
                Assert.Equal("OK", db.Orders.Find(1).DeliveryStatus);
            }
        }

        [Fact]
        public void FailedItemsAreReportedAndTheOthersGoOn()
        {
            AddJob(1, 1, 1, 1);   // the unit finds cassette 1 empty
            AddJob(2, 2, 1, 2);
            AddJob(1, 3, 2, 1);   // unit 2 does not answer
            AddJob(3, 9, 5, 1);
            Assert.Equal(new[] { "VERİLEMEDİ", "TAMAMLANDI", "VERİLEMEDİ", "TAMAMLANDI" }, Deliver());
            Assert.Equal(new[] { 5, 4, 5, 0, 5, 5, 0, 0, 4, 0, 0, 0 }, Stock());
            string[] mails = Directory.GetFiles(mailDir);
            Assert.Equal(2, mails.Length);
            Assert.Contains(mails.Select(File.ReadAllText), m => m.Contains("Unit=1 Kaset=1 Sonuç=1001"));
            Assert.Contains(mails.Select(File.ReadAllText), m => m.Contains("Unit=2 Kaset=1 Sonuç=0"));
            using (var db = new tostdbEntities())
            {
                Assert.Equal("HATA", db.Orders.Find(1).DeliveryStatus);
            }
        }
    }
}
