/*
 * Opens the operator's forms the way the program does, starting from frmSettings shown modally,
 * and drives their controls from the test thread. Because a modal form blocks the click that shows
 * it, clicks are posted to the UI thread, and Opens waits until the expected form is visible
 * before returning it. All control reads go through UI.Run. Each test gets a fresh database and,
 * where units are needed, starts the units' simulator before the serial worker, then checks both
 * the stored rows and the values the worker reports. Dispose closes leftover forms and stops the
 * processes.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TostOtomatv1.hw_layer;
using TostOtomatv1.PaymentSystem;
using Xunit;

namespace TostOtomatv1.Tests
{
    /// <summary>
    /// The operator's screens, opened with frmSettings's buttons as the program opens them; the
    /// units' simulator is on the units' port. Clicks that open a modal form are posted, so the
    /// test thread goes on while the UI thread runs the form.
    /// </summary>
    public class OperatorTests : IDisposable
    {
        readonly Procs procs = new Procs();
        /// <summary>
        /// Field initializers run for each test instance, so every test gets its own fresh database
        /// directory.
        /// </summary>
        readonly string dir = TestDb.Fresh();

        /// <summary>Closes the open forms, the innermost first.</summary>
        public void Dispose()
        {
            // Makes at most five passes; each pass closes the topmost form, and the pause lets it
            // close before the count is read again.
            for (int i = 0; i < 5 && UI.Run(() => Application.OpenForms.Count) > 0; i++)
            {
                UI.Run(() => Application.OpenForms[Application.OpenForms.Count - 1].Close());
                Thread.Sleep(200);
            }
            procs.Dispose();
        }

        /// <summary>
        /// Only visible forms count, so a form that has been created but not yet shown is not
        /// returned.
        /// </summary>
        static T Shown<T>() where T : Form => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);

        /// <summary>A control's text; call it on the UI thread.</summary>
        static string Text(Control c, string name) => c.Controls.Find(name, true)[0].Text;

        /// <summary>
        /// The click is posted rather than run, so a click that opens a modal form does not block
        /// the test thread.
        /// </summary>
        static void Click(Form form, string button) => UI.Post(() => ((Button)form.Controls.Find(button, true)[0]).PerformClick());

        /// <summary>Clicks button on from and returns the form that it opens.</summary>
        static T Opens<T>(Form from, string button) where T : Form
        {
            Click(from, button);
            UI.WaitFor(() => Shown<T>() != null);
            // Once the wait has seen the form, it is looked up again on the UI thread.
            return UI.Run(() => Shown<T>());
        }

        /// <summary>Shows frmSettings as frmSiparis2 does and clicks one of its buttons.</summary>
        static T FromSettings<T>(string button) where T : Form
        {
            // ShowDialog is posted because it would not return until the form closes.
            UI.Post(() => new frmSettings().ShowDialog());
            UI.WaitFor(() => Shown<frmSettings>() != null);
            return Opens<T>(UI.Run(() => Shown<frmSettings>()), button);
        }

        void StartUnits(string simulated)
        {
            procs.Units(dir, simulated);
            clsStatics.serial_Worker.Start();
        }

        [Fact]
        public void ServingUnits_SavedSetPointIsStoredAndReachesTheUnit()
        {
            StartUnits("1:1,1");
            var f = FromSettings<frmServingUnits>("btnServingUnits");
            UI.Run(() =>
            {
                TextBox set = (TextBox)f.Controls.Find("ustSicaklik_SetTextBox", true)[0];
                f.ActiveControl = set;
                set.Text = "70";
                ((ToolStripButton)typeof(frmServingUnits).GetField("servingUnitBindingNavigatorSaveItem", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).PerformClick();
            });
            using (var db = new tostdbEntities())
                Assert.Equal(70, db.ServingUnit.Find(1).UstSicaklik_Set);
            service_unit u = clsStatics.serial_Worker.GetUnitByID(1);
            UI.WaitFor(() => u.Ust_Sicaklik == 70);
        }

        [Fact]
        public void HWTest_ButtonMovesTheUnitAndItsLiveValuesShow()
        {
            // Set points are stored before the units start, so the test form shows 60 and 40 once
            // it is connected.
            TestDb.Sql("UPDATE ServingUnit SET UstSicaklik_Set = 60, AltSicaklik_Set = 40 WHERE UnitId = 1");
            StartUnits("1:1,1");
            var f = Opens<frmHWTest>(FromSettings<frmServingUnits>("btnServingUnits"), "btnTest");
            UI.WaitFor(() => Text(f, "lblConnectionStatus") == "Connection OK." && Text(f, "lblUstTemp") == "60" && Text(f, "lblAltTemp") == "40");
            Assert.Equal("1", UI.Run(() => Text(f, "lblIticiGeride")));

            // lblIticiGeride starts at 1; after the forward command it reads 0, with progress at
            // 1000 and the command back at 0.
            Click(f, "btnIticiIleri");
            UI.WaitFor(() => Text(f, "lblIticiGeride") == "0" && Text(f, "lblProgress") == "1000" && Text(f, "lblKomut") == "0");

            // A click queued before a command starts comes during its wait and starts nothing.
            UI.Post(() => { Click(f, "btnTostDusur2"); ((Button)f.Controls.Find("btnTostDusur1", true)[0]).PerformClick(); });
            UI.WaitFor(() => Text(f, "lblBos1") == "BOS" && Text(f, "lblKomut") == "0");
            Assert.Equal("DOLU", UI.Run(() => Text(f, "lblBos2")));
        }

        [Fact]
        public void KasetDolum_ProductAndStockAreSavedInKasetler()
        {
            // There are two products of type 1 and one of type 0, and only the two of type 1
            // appear in the cassette's product list.
            TestDb.Sql("INSERT INTO Products (Id, DisplayName, Type, Price) VALUES (1, 'Kaşarlı', 1, 50), (2, 'Sucuklu', 1, 60), (3, 'Ayran', 0, 10)");
            var f = FromSettings<frmKasetDolum>("btnKasetDolum");
            UI.Run(() =>
            {
                Control kaset = f.Controls.Find("ctrl_kaset1_2", true)[0];
                ComboBox urun = (ComboBox)kaset.Controls["cmbUrun"];
                Assert.Equal(2, urun.Items.Count);
                // SelectedValue is a product id, so picking 2 with stock 7 and saving must store
                // both values on the row for unit 1, cassette 2.
                urun.SelectedValue = 2;
                kaset.Controls["txtStok"].Text = "7";
                ((Button)f.Controls["btnKaydet"]).PerformClick();
            });
            using (var db = new tostdbEntities())
            {
                Kasetler k = db.Kasetler.Single(x => x.UnitID == 1 && x.KasetSiraNo == 2);
                Assert.Equal(2, k.ProductID);
                Assert.Equal(7, k.StockAmount);
            }
        }

        [Fact]
        public void ServiceUnits_LiveStateAndStockShowAndFollowChanges()
        {
            TestDb.Sql("INSERT INTO Products (Id, DisplayName, Type, Price) VALUES (1, 'Kaşarlı', 1, 50)");
            TestDb.Sql("UPDATE Kasetler SET ProductID = 1, StockAmount = 3 WHERE UnitID = 1 AND KasetSiraNo = 1");
            TestDb.Sql("UPDATE ServingUnit SET UstSicaklik_Set = 60 WHERE UnitId = 1");
            // Only unit 1 is simulated, so unit 2's panel reports no response.
            StartUnits("1:3,0");
            var f = FromSettings<frmServiceUnits>("btnServiceUnits");
            Control unit = UI.Run(() => f.Controls["ctlServiceUnit1"]);
            UI.WaitFor(() => Text(unit, "lblConnection") == "Connection OK." && Text(unit, "lblUst") == "Üst: 60 / 60");
            // The cassette label shows the stock count, then a line break, then the product's
            // name.
            Assert.Equal("Kaset 1: 3\nKaşarlı", UI.Run(() => Text(unit, "lblKaset1")));
            Assert.Equal("No response.", UI.Run(() => Text(f.Controls["ctlServiceUnit2"], "lblConnection")));

            // Both a command set on the worker's unit object and a stock change made directly in
            // the database must reach the panel without reopening it.
            clsStatics.serial_Worker.GetUnitByID(1).IstenenUrun = 303;
            TestDb.Sql("UPDATE Kasetler SET StockAmount = 2 WHERE UnitID = 1 AND KasetSiraNo = 1");
            UI.WaitFor(() => Text(unit, "lblDurum") == "Durum: 1000" && Text(unit, "lblKomut") == "Komut: 303" && Text(unit, "lblKaset1") == "Kaset 1: 2\nKaşarlı");
        }

        [Fact]
        public void NayaxTest_WithNoReaderTheFailureIsLoggedAndTheFormGoesOn()
        {
            var f = FromSettings<NayaxTest>("btnNayaxTest");
            // Recording the log length before the click lets the check look only at text written
            // after it.
            int before = TestDb.LogText().Length;
            Click(f, "button1");
            UI.WaitFor(() => TestDb.LogText().Substring(before).Contains("ERROR OpenComPort : "));
            // The form stays open and writes nothing to its text box after the failed open.
            Assert.True(UI.Run(() => f.Visible));
            Assert.Equal("", UI.Run(() => Text(f, "richTextBox1")));
        }

        [Fact]
        public void Keyboard_ButtonStartsItAndASecondPressEndsIt()
        {
            var f = FromSettings<frmKasetDolum>("btnKasetDolum");
            // Keyboard processes that were running before the click are left out of the counts.
            var before = Procs.Keyboards();
            Click(f, "btnKeyboard");
            UI.WaitFor(() => Procs.Keyboards().Except(before).Count() == 1);
            // After two seconds there is still exactly one new keyboard, so the press neither
            // started a second one nor ended the first.
            Thread.Sleep(2000);
            Assert.Single(Procs.Keyboards().Except(before));

            Click(f, "btnKeyboard");
            // A second press ends the keyboard that the first press started.
            UI.WaitFor(() => !Procs.Keyboards().Except(before).Any());
        }
    }
}
