using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TostOtomatv1.hw_layer;
using Xunit;

namespace TostOtomatv1.Tests
{
    /// <summary>
    /// frmTeslimat delivers the JobList rows through the serial worker to the unit simulator on a
    /// socat pty pair (the test host preloads the modem-line library, see the csproj).
    /// </summary>
    public class DeliveryTests : IDisposable
    {
        readonly Process socat, sim;
        readonly string dir, mailDir, tagList;
        readonly bool tagListMade;

        public DeliveryTests()
        {
            dir = TestDb.Fresh();
            string programEnd = Path.Combine(dir, "units-program"), unitEnd = Path.Combine(dir, "units-unit");
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={programEnd} pty,raw,echo=0,link={unitEnd}") { UseShellExecute = false });
            Stopwatch sw = Stopwatch.StartNew();
            while (!File.Exists(unitEnd) && sw.ElapsedMilliseconds < 5000) System.Threading.Thread.Sleep(20);
            // unit 1: toasts, cassette 1 empty in the unit; unit 2: toasts, with no unit answering; unit 5: drinks
            sim = Process.Start(new ProcessStartInfo("python3", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "unitsim.py") + " " + unitEnd + " 1:0,1 3:2,2 5:5 --speed 100") { UseShellExecute = false });
            TestDb.Sql("UPDATE Settings SET UnitsPort = @p0", programEnd);
            TestDb.Sql("UPDATE ServingUnit SET Active = (UnitId IN (1, 2, 3, 5))");
            TestDb.Sql("INSERT INTO Products (Id, DisplayName, Type, Price) VALUES (1, 'Kaşarlı', 1, 50), (2, 'Sucuklu', 1, 60), (3, 'Ayran', 0, 10)");
            TestDb.Sql("UPDATE Kasetler SET ProductID = 1, StockAmount = 5 WHERE KasetID IN (1, 3, 5)");
            TestDb.Sql("UPDATE Kasetler SET ProductID = 2, StockAmount = 5 WHERE KasetID IN (2, 6)");
            TestDb.Sql("UPDATE Kasetler SET ProductID = 3, StockAmount = 5 WHERE KasetID = 9");
            TestDb.Sql("INSERT INTO Orders (Id, DeliveryStatus, OrderTime) VALUES (1, '', '2024-01-01')");

            // MailRecorder writes to MailDir with recipients from TagList.json beside the running executable.
            mailDir = Directory.CreateDirectory(Path.Combine(dir, "mails")).FullName;
            Properties.Settings.Default["MailDir"] = mailDir;
            tagList = Path.Combine(Path.GetDirectoryName(Process.GetCurrentProcess().Modules[0].FileName), "TagList.json");
            tagListMade = !File.Exists(tagList);
            if (tagListMade) File.WriteAllText(tagList, "{\"Default\":\"destek@mail.example\"}");

            clsStatics.serial_Worker = new serial_worker();
            clsStatics.serial_Worker.Start();
            sw.Restart();
            while (clsStatics.serial_Worker.service_units.Any(u => u.ServingUnitID != 2 && u.Active && u.LastResponseTime == DateTime.MinValue) && sw.ElapsedMilliseconds < 5000) System.Threading.Thread.Sleep(20);
        }

        public void Dispose()
        {
            clsStatics.serial_Worker.Stop();
            foreach (Process p in new[] { sim, socat })
            {
                try { p.Kill(); p.WaitForExit(2000); } catch (Exception) { }
            }
            if (tagListMade) File.Delete(tagList);
        }

        static void AddJob(int product, int kaset, int unit, int pisirme)
        {
            TestDb.Sql("INSERT INTO JobList (ProductID, KasetID, UnitID, PisirmeSekli) VALUES (@p0, @p1, @p2, @p3)", product, kaset, unit, pisirme);
            TestDb.Sql("INSERT INTO OrderItems (OrderId, JobID, ProductID) SELECT 1, MAX(JobID), @p0 FROM JobList", product);
        }

        /// <summary>Shows the form until it closes itself; returns each line's state, in JobID order.</summary>
        static string[] Deliver()
        {
            using (var f = new frmTeslimat())
            {
                f.ShowDialog();
                using (var db = new tostdbEntities())
                {
                    return db.JobList.OrderBy(j => j.JobID).ToList().Select(j => f.Controls.Find("lblDurum" + j.JobID, true)[0].Text).ToArray();
                }
            }
        }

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
