/*
 * Drives the payment form through PaymentRun, feeding it device key strings, clicks and timer
 * expiries. After waiting for the view model to reach each page, the tests check which Payments,
 * Orders and OrderItems rows were saved. OrderOneAyran prepares a database holding a single order
 * of 12.5 with the wanted TestMode. Two tests call PaymentDBWriter directly, for its method naming
 * and for its order saving.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TostOtomatv1.PaymentSystem;
using Xunit;

namespace TostOtomatv1.Tests
{
    public class PaymentTests
    {
        /// <summary>A new database with one Ayran (12.5) on order; returns its folder.</summary>
        internal static string OrderOneAyran(bool testMode)
        {
            string dir = TestDb.Fresh();
            TestDb.Sql("INSERT INTO Products (Id, DisplayName, Type, Price) VALUES (1, 'Ayran', 0, 12.5)");
            // MenuID 0 makes the Ayran a single item, served from cassette 9 on unit 5.
            TestDb.Sql("INSERT INTO JobList (ProductID, MenuID, KasetID, UnitID) VALUES (1, 0, 9, 5)");
            // Settings are read into clsStatics, so the flag takes effect only after the reload
            // below.
            TestDb.Sql("UPDATE Settings SET TestMode = @p0", testMode ? 1 : 0);
            clsStatics.GetSettings(false);
            return dir;
        }

        [Fact]
        public void TestPaymentPartThenFullSavesSaleAndOrder()
        {
            OrderOneAyran(true);
            using var run = new PaymentRun(12.5m);
            run.Keys("A987");
            run.WaitFor(() => run.Model.CurrentUIMode == UIModes.CreditPage);
            // A part payment leaves 10 of the 12.5 owed. The form returns to the selection page
            // with the timer running, and the remaining-amount label shows "10 ₺".
            run.Keys("P250X");
            run.WaitFor(() => run.Model.CurrentUIMode == UIModes.SelectionPage && run.Model.TimerRunning);
            Assert.Equal(10m, run.Model.Balance);
            Assert.Equal("10 ₺", run.Ui(() => run.Form.Controls.Find("lblKalan", true)[0].Text));

            // The rest is paid, so the form closes with OK. One payment, one order and one item
            // are saved, all at 12.5 and all with method Fake, with the order pointing at the
            // payment and the item at the order.
            run.Keys("A987F001X");
            Assert.Equal(DialogResult.OK, run.Closed());
            using (var db = new tostdbEntities())
            {
                var payment = db.Payments.Single();
                Assert.Equal("Fake", payment.Method);
                Assert.Equal(12.5m, payment.TotalPayment);
                Assert.Equal(12.5m, payment.OrderPrice);
                var order = db.Orders.Single();
                Assert.Equal(payment.PaymentID, order.PaymentID);
                Assert.Equal("Fake", order.PaymentMethod);
                Assert.Equal(12.5m, order.TotalPrice);
                var item = db.OrderItems.Single();
                Assert.Equal(order.Id, item.OrderId);
                Assert.Equal("Ayran", item.ProductName);
                Assert.Equal(12.5m, item.Price);
            }
        }

        [Fact]
        public void TestPaymentCancelKeyThenCancelButtonSaveNothing()
        {
            OrderOneAyran(true);
            using var run = new PaymentRun(12.5m);
            run.Keys("A987");
            run.WaitFor(() => run.Model.CurrentUIMode == UIModes.CreditPage);
            // The cancel key leaves the credit page. Once CanCancel is true, btnCancel closes the
            // form with Cancel and nothing is saved.
            run.Keys("C");
            run.WaitFor(() => run.Model.CurrentUIMode == UIModes.SelectionPage && run.Model.CanCancel);
            run.Click("btnCancel");
            Assert.Equal(DialogResult.Cancel, run.Closed());
            using (var db = new tostdbEntities())
            {
                Assert.Empty(db.Payments);
                Assert.Empty(db.Orders);
            }
        }

        [Fact]
        public void TapOnTimeTitleInTestModeSellsForFree()
        {
            OrderOneAyran(true);
            using var run = new PaymentRun(12.5m);
            // In test mode a tap on the time title completes the sale at once. The payment has
            // method TestMod and 0 paid, yet the order and its one item are still stored.
            run.Click("lblTimeTitle");
            Assert.Equal(DialogResult.OK, run.Closed());
            using (var db = new tostdbEntities())
            {
                var payment = db.Payments.Single();
                Assert.Equal("TestMod", payment.Method);
                Assert.Equal(0m, payment.TotalPayment);
                Assert.Equal("TestMod", db.Orders.Single().PaymentMethod);
                Assert.Single(db.OrderItems);
            }
        }

        [Fact]
        public void DisabledMethodButtonsDoNothing()
        {
            OrderOneAyran(false);
            string[] settings = { "CashEnabled", "NayaxEnabled", "MetropolEnabled" };
            using var run = new PaymentRun(12.5m);
            try
            {
                // Properties.Settings.Default is shared by the whole process, so the finally block
                // turns the three methods back on for later tests even when an assertion fails.
                foreach (string s in settings) Properties.Settings.Default[s] = false;
                foreach (string button in new[] { "btnSelectCash", "btnSelectCredit", "btnSelectRofoods" })
                {
                    // With its method turned off, each button, and also the card key string,
                    // leaves the form on the selection page.
                    run.Click(button);
                    Assert.Equal(UIModes.SelectionPage, run.Ui(() => run.Model.CurrentUIMode));
                }
                run.Keys("A987");
                Assert.Equal(UIModes.SelectionPage, run.Ui(() => run.Model.CurrentUIMode));
            }
            finally
            {
                foreach (string s in settings) Properties.Settings.Default[s] = true;
            }
            run.Click("btnCancel");
            Assert.Equal(DialogResult.Cancel, run.Closed());
        }

        [Fact]
        public void TimeUpCancelsThePaymentThenClosesTheForm()
        {
            OrderOneAyran(true);
            using var run = new PaymentRun(12.5m);
            // The countdown starts at 01:00, and StartTimer(1) shortens it. Expiry on the credit
            // page cancels back to the selection page with the timer running again. A second
            // expiry there closes the form with Cancel and saves no payment.
            Assert.Equal("01:00", run.Ui(() => run.Model.TimeLeft));
            run.Keys("A987");
            run.WaitFor(() => run.Model.CurrentUIMode == UIModes.CreditPage);
            run.Ui(() => { run.Model.StartTimer(1); return 0; });
            run.WaitFor(() => run.Model.CurrentUIMode == UIModes.SelectionPage && run.Model.TimerRunning);
            run.Ui(() => { run.Model.StartTimer(1); return 0; });
            Assert.Equal(DialogResult.Cancel, run.Closed());
            using (var db = new tostdbEntities())
                Assert.Empty(db.Payments);
        }

        [Fact]
        public void ParseMethodJoinsEveryMethodThatPaid()
        {
            // Method names come out in a fixed order joined by "+". Bill and coin both give a
            // single Cash, and cashless gives Credit.
            var m = new PaymentViewModel { PayedBill = 10, PayedCashless = 5 };
            Assert.Equal("Cash+Credit", PaymentDBWriter.ParseMethod(m));
            // With RefundAmount and TotalAmount both 3, no Refund is named. A refund together with
            // the TestMod payment type gives Refund+TestMod, and a model with nothing set gives an
            // empty string.
            m = new PaymentViewModel { PayedCoin = 1, PayedFake = 1, PayedMetropol = 1, RefundAmount = 3, TotalAmount = 3 };
            Assert.Equal("Cash+Fake+Metropol", PaymentDBWriter.ParseMethod(m));
            m = new PaymentViewModel { RefundAmount = 3, PaymentType = PaymentViewModel.PaymentTypes.TestMod };
            Assert.Equal("Refund+TestMod", PaymentDBWriter.ParseMethod(m));
            Assert.Equal("", PaymentDBWriter.ParseMethod(new PaymentViewModel()));
        }

        [Fact]
        public void SaveOrderPricesMenuItemsFromMenuItemsAndOthersFromProducts()
        {
            TestDb.Fresh();
            TestDb.Sql("INSERT INTO Products (Id, DisplayName, Type, Price) VALUES (1, 'Ayran', 0, 12.5), (2, 'Kaşarlı', 1, 45)");
            TestDb.Sql("INSERT INTO Menus (Id, DisplayName, Price) VALUES (1, 'Menü', 50)");
            TestDb.Sql("INSERT INTO MenuItems (MenuId, ProductId, UnitPrice) VALUES (1, 2, 40), (1, 1, 10)");
            TestDb.Sql("INSERT INTO JobList (ProductID, MenuID, KasetID, UnitID) VALUES (1, 0, 9, 5), (2, 1, 1, 1), (1, 1, 9, 5)");

            // Returns the new order's id; the order gets PaymentID 7 and status OK.
            int id = PaymentDBWriter.SaveOrder(7, "Cash", 62.5m);
            using (var db = new tostdbEntities())
            {
                var order = db.Orders.Single();
                Assert.Equal(id, order.Id);
                Assert.Equal(7, order.PaymentID);
                Assert.Equal("OK", order.PaymentStatus);
                var prices = db.OrderItems.Where(x => x.OrderId == id).OrderBy(x => x.JobID).Select(x => x.Price).ToList();
                // Rows are ordered by JobID. The lone Ayran takes its product price of 12.5, while
                // the toast and the Ayran inside menu 1 take their MenuItems unit prices of 40 and
                // 10.
                Assert.Equal(new[] { 12.5m, 40m, 10m }, prices);
            }

            // A menu item with no MenuItems row fails the order, and no row of it stays.
            TestDb.Sql("INSERT INTO JobList (ProductID, MenuID, KasetID, UnitID) VALUES (2, 2, 1, 1)");
            // Menu 2 has no MenuItems row, so SaveOrder returns -1. The counts still show only the
            // first order and its three items.
            Assert.Equal(-1, PaymentDBWriter.SaveOrder(8, "Cash", 45));
            using (var db = new tostdbEntities())
            {
                Assert.Equal(1, db.Orders.Count());
                Assert.Equal(3, db.OrderItems.Count());
            }
        }
    }
}
