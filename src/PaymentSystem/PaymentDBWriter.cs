/*
 * Saves a finished payment and its order through the tostdbEntities Entity Framework context.
 * SavePayment copies a PaymentViewModel into a Payments row and returns its id. That id is what
 * SaveOrder needs to link an Orders row, which gets one OrderItems row for each JobListView row.
 * ParseMethod builds the text label stored as the payment method. Both save methods are static,
 * open their own context and log failures instead of throwing: SavePayment returns 0 and SaveOrder
 * returns -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TostOtomatv1.Loging;

namespace TostOtomatv1.PaymentSystem
{
    public class PaymentDBWriter
    {

        /// <summary>
        /// Labels are joined with "+" in a fixed order. For example, a bill of 10 and a cashless
        /// payment of 5 give "Cash+Credit".
        /// </summary>
        public static string ParseMethod(PaymentViewModel model)
        {
            List<string> methods = new List<string>();
            if (model.PayedBill > 0 || model.PayedCoin > 0) methods.Add("Cash");
            if (model.PayedCashless > 0) methods.Add("Credit");
            if (model.PayedFake > 0) methods.Add("Fake");
            if (model.PayedMetropol > 0) methods.Add("Metropol");
            // Refund is added only when the order total is zero.
            if (model.RefundAmount > 0 && model.TotalAmount == 0) methods.Add("Refund");
            if (model.PaymentType == PaymentViewModel.PaymentTypes.TestMod) methods.Add("TestMod");

            return String.Join("+", methods);
        }

        /// <summary>
        /// Returns 0 if copying the fields or adding the row throws. A SaveChanges error is only
        /// logged, and the method still returns payment.PaymentID.
        /// </summary>
        public static int SavePayment(PaymentViewModel model, string action)
        {
            Payments payment;
            try
            {
                payment = new Payments();
                payment.Action = action;
                payment.BillAmount = model.PayedBill;
                payment.CardBin = model.CardBin;
                payment.CardType = model.CardType;
                // Bills and coins are added together: 10 in bills and 2 in coins store 12.
                payment.CashAmount = model.PayedBill + model.PayedCoin;
                payment.CoinAmount = model.PayedCoin;
                payment.CreditAmount = model.PayedCashless;
                payment.LastDigits = model.LastDigits;
                payment.Method = ParseMethod(model);
                payment.OrderPrice = model.TotalAmount;
                payment.ReturnAmount = model.RefundAmount;
                payment.SwipeType = model.SwipeType;
                // Stamped with local time when the record is built.
                payment.Tarih = DateTime.Now;
                payment.TotalDispensed = model.DispensedRefund;
                payment.TotalPayment = model.TotalPayed;
                payment.TransactionID = model.TransactionID;
            }
            catch (Exception ex)
            {
                Log.Error("PaymentDBWriter", "SavePayment:Set", ex.Message);
                return 0;
            }

            using (tostdbEntities _context = new tostdbEntities())
            {
                try { _context.Payments.Add(payment); }
                catch (Exception ex)
                {
                    Log.Error("PaymentDBWriter", "SavePayment:Add", ex.Message);
                    return 0;
                }

                try { _context.SaveChanges(); }
                catch (Exception ex)
                {
                    Log.Error("PaymentDBWriter", "SavePayment:SaveChanges", ex.Message);
                }

                // Entity Framework fills in a store-generated key on the entity after SaveChanges
                // succeeds.
                return payment.PaymentID;
            }
        }

        /// <summary>
        /// Returns the new order id, or -1 on any error. The order row is saved first so its
        /// generated Id can be set on each item; both are committed together, so an error leaves
        /// no order row.
        /// </summary>
        public static int SaveOrder(int PaymentID, String OdemeTipi, decimal toplamTutar)
        {
            try
            {
                using (tostdbEntities _context = new tostdbEntities())
                using (var transaction = _context.Database.BeginTransaction())
                {
                    Orders order = new Orders();
                    // A new order starts with an empty delivery status and a payment status of
                    // "OK".
                    order.DeliveryStatus = "";
                    order.OrderTime = DateTime.Now;
                    order.PaymentMethod = OdemeTipi;
                    order.PaymentStatus = "OK";
                    order.TotalPrice = toplamTutar;
                    order.PaymentID = PaymentID;
                    _context.Orders.Add(order);
                    // This first save happens inside the transaction and gives order.Id a value
                    // that the items can reference.
                    _context.SaveChanges();
                    // No filter is applied: every row of the view becomes an item of this order,
                    // each with an amount of 1.
                    var jobListView = _context.JobListView;
                    foreach (var jlv in jobListView)
                    {
                        OrderItems orderItem = new OrderItems();
                        orderItem.Amount = 1;
                        orderItem.MenuID = jlv.MenuID;
                        orderItem.OrderId = order.Id;
                        orderItem.ProductID = jlv.ProductID;
                        orderItem.ProductName = jlv.DisplayName;
                        orderItem.JobID = jlv.JobID;
                        // Menu items take their price from MenuItems for that menu and product,
                        // and others from Products. First() throws when no menu row matches, which
                        // ends in -1 with the order row rolled back.
                        if (jlv.MenuID > 0)
                        {
                            var _menuItem = _context.MenuItems.Where<MenuItems>(x => x.MenuId == orderItem.MenuID && x.ProductId == orderItem.ProductID).First();
                            orderItem.Price = _menuItem.UnitPrice;
                        }
                        else
                        {
                            // Find returns null for an unknown product, so the Price read throws.
                            // That ends in -1 with nothing committed.
                            var _productItem = _context.Products.Find(orderItem.ProductID);
                            orderItem.Price = _productItem.Price;
                        }

                        _context.OrderItems.Add(orderItem);
                    }
                    _context.SaveChanges();
                    // If an exception skips this line, disposing the uncommitted transaction rolls
                    // the order row back.
                    transaction.Commit();
                    return order.Id;
                }
            }
            catch (Exception ex)
            {
                Log.Error("SaveOrder", ex.Message);
            }
            return -1;
        }

        /// <summary>
        /// All working members are static, so no instance is needed to use them.
        /// </summary>
        public PaymentDBWriter()
        {
        }

    }
}
