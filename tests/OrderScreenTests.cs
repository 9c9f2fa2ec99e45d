/*
 * Exercises the order screen frmSiparis2 from end to end. Each test seeds a fresh database through
 * Stock and opens the form with its background timer stopped. It then drives the form by pressing
 * tile buttons or by invoking private handlers through reflection, and checks the labels, the
 * tiles' counts and the JobList rows that make up the current order. Modal dialogs the screen
 * raises are answered from inside their own message loops by Answering, which also records which
 * forms appeared. Settings and serving-unit state live in clsStatics, so a test reloads them after
 * changing the database.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TostOtomatv1.controls;
using Xunit;

namespace TostOtomatv1.Tests
{
    /// <summary>The order screen on the shared UI thread; every test body runs there.</summary>
    public class OrderScreenTests
    {
        /// <summary>
        /// Lets the reflection helpers reach private handlers, fields and protected members as well
        /// as public ones.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Looks the member up by name alone, so an unknown name ends in a NullReferenceException.
        /// Handlers are called as Call(f, "x_Click", null, EventArgs.Empty), which passes a null
        /// sender.
        /// </summary>
        static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);
        static void Set(object o, string name, object value) => o.GetType().GetField(name, Any).SetValue(o, value);
        static void Press(Control c, string button) => ((Button)c.Controls[button]).PerformClick();
        /// <summary>
        /// Invokes the protected OnClick, which raises the control's Click event as a user tap
        /// would, for tiles that have no button for it.
        /// </summary>
        static void Tap(Control c) => Call(c, "OnClick", EventArgs.Empty);
        static string Text(frmSiparis2 f, string label) => Get<Label>(f, label).Text;
        /// <summary>
        /// The condition is pasted into the SQL text. The default 1=1 counts every JobList row,
        /// that is, every item in the current order.
        /// </summary>
        static int Jobs(string where = "1=1") => Scalar("SELECT COUNT(*) FROM JobList WHERE " + where);

        static int Scalar(string sql, params object[] args)
        {
            // Takes the single row a count or sum query yields, using a new context for each
            // query.
            using (var db = new tostdbEntities()) return db.Database.SqlQuery<int>(sql, args).First();
        }

        /// <summary>
        /// Products 1-5 toasts (45, 50, ...), 6 and 7 drinks (15, 25); toast 1 in cassette 1 (unit 1),
        /// drink 6 in cassette 9 (unit 5), drink 7 empty in cassette 10; menu 1 = toast 1 + drink 6,
        /// menu 2 = toast 1 + drink 7. Unit 1 is hot.
        /// </summary>
        static void Stock(int toast1)
        {
            // Starts from a newly created database, so no jobs or orders from an earlier test
            // remain.
            TestDb.Fresh();
            TestDb.Sql("INSERT INTO Products (Id, DisplayName, Type, Position, Price) VALUES " +
                "(1,'Kaşarlı',1,1,45), (2,'T2',1,2,50), (3,'T3',1,3,50), (4,'T4',1,4,50), (5,'T5',1,5,50), (6,'Ayran',0,6,15), (7,'Kola',0,7,25)");
            // Gives every product the picture of option 1 so the tiles have images to draw.
            TestDb.Sql("UPDATE Products SET (ProductImage, ListImage, SelectedListImage) = (SELECT OptionPicture, OptionPicture, OptionPicture FROM Options WHERE SiraNo = 1)");
            // toast1 sets how many of toast 1 can be ordered; Stock(1) allows exactly one.
            TestDb.Sql("UPDATE Kasetler SET ProductID = 1, StockAmount = @p0 WHERE KasetID = 1", toast1);
            TestDb.Sql("UPDATE Kasetler SET ProductID = 6, StockAmount = 5 WHERE KasetID = 9");
            TestDb.Sql("UPDATE Kasetler SET ProductID = 7, StockAmount = 0 WHERE KasetID = 10");
            TestDb.Sql("INSERT INTO Menus (Id, DisplayName, Position, Price, NoDiscountPrice) VALUES (1,'M1',1,55,60), (2,'M2',2,65,NULL)");
            TestDb.Sql("UPDATE Menus SET (MenuImage, SelectedMenuImage) = (SELECT OptionPicture, OptionPicture FROM Options WHERE SiraNo = 1)");
            TestDb.Sql("INSERT INTO MenuItems (MenuId, ProductId, NumberOfProducts) VALUES (1,1,1), (1,6,1), (2,1,1), (2,7,1)");
            // Reloads the in-memory serving units from the rows just written, before the form
            // reads them.
            clsStatics.UpdateServingUnitsParamtersFromDB();
            // Unit 1 gets 200 on both plates and every other unit gets 0, so only unit 1 counts as
            // hot.
            foreach (var u in clsStatics.serial_Worker.service_units) { u.Ust_Sicaklik = u.Alt_Sicaklik = u.ServingUnitID == 1 ? 200 : 0; }
        }

        static frmSiparis2 Screen()
        {
            var f = new frmSiparis2();
            f.Show();
            // Stopped so its ticks cannot reset or close the screen mid-test; tests that need a
            // tick call tmrBackProcess_Tick by hand.
            Get<System.Windows.Forms.Timer>(f, "tmrBackProcess").Stop();
            return f;
        }

        /// <summary>
        /// Runs act while a timer hands every modal form it opens to answer once; a form still open
        /// 10 s after that is closed, so nothing waits forever. Returns the forms' types and texts.
        /// </summary>
        static List<string> Answering(Action act, Action<Form> answer)
        {
            // Keyed by form, so each dialog is answered only once, and its first-seen time drives
            // the 10 s close.
            var seen = new Dictionary<Form, DateTime>();
            var log = new List<string>();
            // A WinForms timer ticks on this thread. While act is blocked in ShowDialog, the modal
            // message loop still dispatches these ticks, which is how the dialogs get answered.
            var t = new System.Windows.Forms.Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                // Copied to a list first because answer or Close can change Application.OpenForms
                // during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible).ToList())
                {
                    if (!seen.ContainsKey(f))
                    {
                        seen[f] = DateTime.Now;
                        // Each entry is the form's type name, followed for frmMessage by ":" and
                        // its message text, for example "frmMessage:Bu ürün tükenmiş.".
                        log.Add(f.GetType().Name + (f is frmMessage m ? ":" + m.Mesaj : ""));
                        answer(f);
                    }
                    else if (DateTime.Now - seen[f] > TimeSpan.FromSeconds(10)) { f.Close(); }
                }
            };
            t.Start();
            // The timer is stopped and disposed even when act throws, so it cannot fire into a
            // later test.
            try { act(); } finally { t.Stop(); t.Dispose(); }
            return log;
        }

        static void Ok(Form f)
        {
            // Presses the first button on a frmMessage's button panel; other forms are left for
            // the 10 s close.
            if (f is frmMessage) ((Button)f.Controls["pnlButtons"].Controls[0]).PerformClick();
        }

        [Fact]
        public void ToastsAndDrinks_PageAddRemoveAndOutOfStock() => UI.Run(() =>
        {
            Stock(1);
            var f = Screen();
            try
            {
                Assert.True(f.Controls["ProductPanel0"].Visible);
                // Paging right shows the second product panel, and paging left returns to the
                // first.
                Call(f, "pctRight_Click", null, EventArgs.Empty);
                Assert.True(f.Controls["ProductPanel1"].Visible);
                Call(f, "pctLeft_Click", null, EventArgs.Empty);
                Assert.True(f.Controls["ProductPanel0"].Visible);

                var tiles = Get<List<tost_ve_icecek>>(f, "Product_Controls");
                tost_ve_icecek toast = tiles[0], drink = tiles[1];
                // The first two tiles hold product 1 (a toast) and product 6 (a drink), and the
                // toast shows its price of 45.
                Assert.Equal(new[] { 1, 6 }, new[] { toast.UrunID, drink.UrunID });
                Assert.Equal("45 ₺", toast.Controls["lblFiyat"].Text);

                Press(toast, "btnPlus");
                // One press adds one JobList row for toast 1 from cassette 1 on unit 1, with
                // MenuID 0 marking an item outside any menu.
                Assert.Equal(1, Jobs("ProductID = 1 AND KasetID = 1 AND UnitID = 1 AND MenuID = 0"));
                Assert.Equal("45 ₺", Text(f, "lblToplamTutar"));

                // Stock(1) allowed one toast and one is already ordered, so the second press must
                // raise the out-of-stock message and leave the count, the label and the job rows
                // as they were.
                var seen = Answering(() => Press(toast, "btnPlus"), Ok);
                Assert.Equal(new[] { "frmMessage:Bu ürün tükenmiş." }, seen);
                Assert.Equal(1, toast.Adet);
                Assert.Equal("1", toast.Controls["lblAdet"].Text);
                Assert.Equal(1, Jobs());

                Press(drink, "btnPlus");
                Assert.Equal(1, Jobs("ProductID = 6 AND KasetID = 9 AND UnitID = 5"));
                // The toast's 45 plus the drink's 15 gives the total of 60.
                Assert.Equal("60 ₺", Text(f, "lblToplamTutar"));

                // The minus removes the toast and a tap on the drink tile clears the drink,
                // leaving no jobs and a zero total.
                Press(toast, "btnMinus");
                Tap(drink);
                Assert.Equal(0, Jobs());
                Assert.Equal(0, drink.Adet);
                Assert.Equal("0 ₺", Text(f, "lblToplamTutar"));
                // ActiveOrderAmount on every product must also be back to zero once the order is
                // empty.
                Assert.Equal(0, Scalar("SELECT SUM(ActiveOrderAmount) FROM Products"));
            }
            finally { f.Close(); }
        }, 60000);

        [Fact]
        public void Menus_AddAllItemsOrNoneAndRemove() => UI.Run(() =>
        {
            Stock(5);
            var f = Screen();
            try
            {
                Call(f, "pictureBox3_Click", null, EventArgs.Empty);
                Assert.True(f.Controls["MenuPanel0"].Visible);
                var tiles = Get<List<menu_ctrl>>(f, "Menu_Controls");
                menu_ctrl m1 = tiles[0], m2 = tiles[1];
                // The crossed-out price shows for menu 1, which has NoDiscountPrice 60. It is
                // hidden for menu 2, whose NoDiscountPrice is NULL.
                Assert.True(m1.Controls["lblFiyatNoDiscount"].Visible);
                Assert.False(m2.Controls["lblFiyatNoDiscount"].Visible);

                Press(m1, "btnPlus");
                // Adding menu 1 creates one job per item, for toast 1 and drink 6, both tagged
                // with MenuID 1. The total is the menu price of 55 rather than 45 + 15.
                Assert.Equal(2, Jobs("MenuID = 1 AND ProductID IN (1, 6)"));
                Assert.Equal("55 ₺", Text(f, "lblToplamTutar"));

                // Menu 2 needs drink 7, whose cassette 10 is empty, so the whole menu is refused.
                // No job row for it stays, not even the toast, and its count and ActiveOrderAmount
                // stay zero.
                var seen = Answering(() => Press(m2, "btnPlus"), Ok);
                Assert.Equal(new[] { "frmMessage:Bu ürün tükenmiş." }, seen);
                Assert.Equal(0, Jobs("MenuID = 2"));
                Assert.Equal(0, m2.Adet);
                Assert.Equal(0, Scalar("SELECT ActiveOrderAmount FROM Menus WHERE Id = 2"));

                // Tapping a menu tile drops it from the order; afterwards one plus and one minus
                // also leave no jobs.
                Tap(m1);
                Assert.Equal(0, Jobs());
                Press(m1, "btnPlus");
                Press(m1, "btnMinus");
                Assert.Equal(0, Jobs());
                Assert.Equal("0 ₺", Text(f, "lblToplamTutar"));
            }
            finally { f.Close(); }
        }, 60000);

        [Fact]
        public void CookingOptions_OneRowPerToastAndChoiceChangesTime() => UI.Run(() =>
        {
            Stock(5);
            var f = Screen();
            try
            {
                var tiles = Get<List<tost_ve_icecek>>(f, "Product_Controls");
                Press(tiles[0], "btnPlus");
                Press(tiles[0], "btnPlus");
                Press(tiles[1], "btnPlus");
                // Two toasts and one drink give a shown time of 4:00.
                Assert.Equal("4:00", Text(f, "lblTostAdedi"));

                Call(f, "pictureBox1_Click", null, EventArgs.Empty);
                Assert.True(f.Controls["PisirmePanel0"].Visible);
                // Only visible rows count. There is one per ordered toast, so two rows, and none
                // for the drink.
                var rows = Get<List<pisirme_ctl>>(f, "Pisirme_Controls").Where(p => p.Visible).ToList();
                Assert.Equal(2, rows.Count);
                Assert.Equal("Kaşarlı", rows[0].Controls["lblUrunAdi"].Text);

                var options = rows[0].Controls["pnlSecenekler"].Controls.Cast<Button>().ToList();
                Assert.Equal(3, options.Count);
                // Picking the third of the three options stores 3 as PisirmeSekli on that row's
                // job. It also marks that button orange and the others white, and raises the shown
                // time from 4:00 to 4:30.
                options[2].PerformClick();
                Assert.Equal(3, Scalar("SELECT PisirmeSekli FROM JobList WHERE JobID = @p0", rows[0].JobID));
                Assert.Equal(Color.Orange, options[2].BackColor);
                Assert.Equal(Color.White, options[0].BackColor);
                Assert.Equal("4:30", Text(f, "lblTostAdedi"));
            }
            finally { f.Close(); }
        }, 60000);

        [Fact]
        public void IdleReset_EmptiesOrderAndClosesOutsideWorkingHours() => UI.Run(() =>
        {
            Stock(5);
            // With MaxSiparisZamani at 1, the very next tick counts as idle.
            TestDb.Sql("UPDATE Settings SET MaxSiparisZamani = 1");
            clsStatics.GetSettings(false);
            var f = Screen();
            bool closed = false;
            f.FormClosed += (s, e) => closed = true;
            try
            {
                Press(Get<List<tost_ve_icecek>>(f, "Product_Controls")[0], "btnPlus");
                Call(f, "pictureBox1_Click", null, EventArgs.Empty);
                // One tick, with a toast ordered and the cooking page open, empties the order and
                // returns to the toasts-and-drinks page. Within working hours it does not close
                // the form.
                Call(f, "tmrBackProcess_Tick", null, EventArgs.Empty);
                Assert.Equal(0, Jobs());
                Assert.Equal(0, Scalar("SELECT SUM(ActiveOrderAmount) FROM Products"));
                Assert.Equal(frmSiparis2.DisplayMode.TostVeIcecek, f.displayMode);
                Assert.False(closed);

                TimeSpan now = DateTime.Now.TimeOfDay;
                // Working hours are set to start one hour and end two hours from now. The current
                // time then lies outside them, so the next tick must close the form.
                TestDb.Sql("UPDATE Settings SET WorkStart = {0}, WorkEnd = {1}",
                    DateTime.Today.Add(now).AddHours(1).ToString("HH:mm"), DateTime.Today.Add(now).AddHours(2).ToString("HH:mm"));
                clsStatics.GetSettings(false);
                Call(f, "tmrBackProcess_Tick", null, EventArgs.Empty);
                Assert.True(closed);
            }
            finally { if (!closed) f.Close(); }
        }, 60000);

        [Fact]
        public void SettingsEntry_FourTapsAndPasswordOrOneTapInTestMode() => UI.Run(() =>
        {
            // Process ids of the keyboards already running, so that only the ones started during
            // this test are killed at the end.
            var onboards = Procs.Keyboards();
            Stock(5);
            var f = Screen();
            try
            {
                // Quick taps on a label come as a click and a double click by turns.
                Label time = Get<Label>(f, "lblTostAdedi");
                // Resets the tap counter Ayarlara_Gecis before each series of taps.
                Action<int> taps = n => { Set(f, "Ayarlara_Gecis", 0); for (int i = 0; i < n; i++) Call(time, i % 2 == 0 ? "OnClick" : "OnDoubleClick", EventArgs.Empty); };

                // Three taps are not enough, so no form opens.
                Assert.Empty(Answering(() => taps(3), x => x.Close()));
                var shown = new List<Form>();
                // Four taps ask for the password. The right one opens frmSettings, which is then
                // closed, and both forms must be disposed afterwards.
                Assert.Equal(new[] { "frmInputBox", "frmSettings" }, Answering(() => taps(4), x =>
                {
                    shown.Add(x);
                    if (x is frmInputBox) { x.Controls["txtInput"].Text = Properties.Settings.Default.AyarlarPassword; Press(x, "btnOK"); }
                    if (x is frmSettings) Press(x, "btnClose");
                }));
                Assert.All(shown, x => Assert.True(x.IsDisposed));
                // A wrong password opens only the input box and no settings.
                Assert.Equal(new[] { "frmInputBox" }, Answering(() => taps(4), x =>
                {
                    if (x is frmInputBox) { x.Controls["txtInput"].Text = "yanlış"; Press(x, "btnOK"); }
                }));
                var watch = Stopwatch.StartNew();
                // With Timeout set to 1 and no answer, the input box closes itself. The elapsed
                // time must be between 1 and 8 s, under the 10 s fallback close.
                Assert.Equal(new[] { "frmInputBox" }, Answering(() => taps(4), x => ((frmInputBox)x).Timeout = 1));
                Assert.InRange(watch.Elapsed.TotalSeconds, 1, 8);

                TestDb.Sql("UPDATE Settings SET TestMode = 1");
                clsStatics.GetSettings(false);
                // A tick picks up TestMode and shows it as a purple background. In test mode a
                // single tap opens frmSettings directly, with no password.
                Call(f, "tmrBackProcess_Tick", null, EventArgs.Empty);
                Assert.Equal(Color.Purple, f.BackColor);
                Assert.Equal(new[] { "frmSettings" }, Answering(() => taps(1), x => Press(x, "btnClose")));
            }
            finally
            {
                f.Close();
                // Kills the keyboard processes that were not running when the test began.
                foreach (int id in Procs.Keyboards().Except(onboards)) Process.GetProcessById(id).Kill();
            }
        }, 60000);

        [Fact]
        public void Message_ClosesItselfAfterItsSeconds() => UI.Run(() =>
        {
            var watch = Stopwatch.StartNew();
            DialogResult r = DialogResult.None;
            // The answer does nothing, so only the message's own 1 s limit can close it. Closing
            // that way returns DialogResult.Abort, within 1 to 5 s.
            Answering(() => r = frmMessage.Show("Bekleyin", "Bilgi", MessageBoxButtons.OK, 1), x => { });
            Assert.Equal(DialogResult.Abort, r);
            Assert.InRange(watch.Elapsed.TotalSeconds, 1, 5);
        }, 60000);

        [Fact]
        public void StockAndCassetteRules() => UI.Run(() =>
        {
            Stock(3);
            // The form is created but never shown; only its private stock and cassette helpers are
            // called.
            var f = new frmSiparis2();
            try
            {
                Func<int, int, bool> stockFor = (p, n) => (bool)Call(f, "ProductStockCheck", p, n);
                Func<int, int> kasetFor = p => (int)Call(f, "FindKasetForProduct", p);

                // Stock(3) puts 3 of toast 1 in cassette 1. These two jobs, one alone and one
                // inside menu 1, both count against it, leaving 1 free: one more fits, but two do
                // not.
                TestDb.Sql("INSERT INTO JobList (ProductID, MenuID, KasetID, UnitID) VALUES (1, 0, 1, 1), (1, 1, 1, 1)");
                Assert.True(stockFor(1, 1));
                Assert.False(stockFor(1, 2));
                // Product 7 has an empty cassette, so it is refused. With unit 1 inactive, toast 1
                // is refused despite its stock.
                Assert.False(stockFor(7, 1));
                TestDb.Sql("UPDATE ServingUnit SET Active = 0 WHERE UnitId = 1");
                Assert.False(stockFor(1, 1));
                TestDb.Sql("UPDATE ServingUnit SET Active = 1 WHERE UnitId = 1");

                // Cassette 1 (hot unit 1) is empty, cassette 3 (cold unit 2) is full: neither serves.
                TestDb.Sql("UPDATE Kasetler SET StockAmount = 0 WHERE KasetID = 1");
                TestDb.Sql("UPDATE Kasetler SET ProductID = 1, StockAmount = 2 WHERE KasetID = 3");
                // No cassette qualifies, so the result is -1. Heating only unit 2's upper plate is
                // not enough; cassette 3 is chosen only once both plates are at 180.
                Assert.Equal(-1, kasetFor(1));
                var unit2 = clsStatics.serial_Worker.GetUnitByID(2);
                unit2.Ust_Sicaklik = 180;
                Assert.Equal(-1, kasetFor(1));
                unit2.Alt_Sicaklik = 180;
                Assert.Equal(3, kasetFor(1));

                // Raising unit 5's upper set point still leaves cassette 9 chosen for drink 6.
                clsStatics.serial_Worker.GetUnitByID(5).UstSicaklik_Set = 100;
                Assert.Equal(9, kasetFor(6));
            }
            finally { f.Dispose(); }
        }, 60000);
    }
}
