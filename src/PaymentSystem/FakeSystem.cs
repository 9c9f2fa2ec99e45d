/*
 * Test payment method driven from the keyboard. While the credit page is shown, it hooks the
 * form's KeyPress, builds a command string from the typed keys, and polls until a command is
 * parsed or the session is cancelled. F001 pays the whole balance, P followed by digits pays that
 * many hundredths, and R followed by digits refunds that amount through CashSystem.MakeRefund.
 * Payments are added to paymentModel.PayedFake.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TostOtomatv1.Loging;

namespace TostOtomatv1.PaymentSystem
{
    /// <summary>
    /// For test. Cheat on payment
    /// </summary>
    public class FakeSystem : PaymentSystem
    {
        public const int CMD_EMPTY = 0;
        public const int CMD_FULL_PAYMENT = 1;
        public const int CMD_PARTIAL_PAYMENT = 2;
        public const int CMD_REFUND = 3;

        /// <summary>
        /// Written with Interlocked.Exchange from the key handler and read by the polling loop. It
        /// stays CMD_EMPTY until an X key parses a valid command.
        /// </summary>
        private int command;
        private string cmdStr = "";
        private decimal partial_amount;
        private string strTitlePrefix = "";

        /// <summary>
        /// Constructor
        /// </summary>
        public FakeSystem(PaymentViewModel model) : base(model)
        {
            cmdStr = "";
        }


        /// <summary>
        /// Implements cheating
        /// </summary>
        /// <param name="amount"></param>
        /// <returns></returns>
        public override async Task<GetPaymentResult> GetPayment(decimal amount)
        {
            // The prefix shows the current balance; the key handler appends the typed buffer to
            // it.
            strTitlePrefix = "LÜTFEN BEKLEYİN" + "\n" +
                "TUTAR : " + paymentModel.Balance.ToString() + "\n";

            paymentModel.CurrentUIMode = UIModes.CreditPage;

            paymentModel.CreditBusy = true;

            paymentModel.CreditMessage = strTitlePrefix;

            paymentModel.UIForm.KeyPress += UIForm_KeyPress;
            
            paymentModel.StartTimer(60);

            while (!CancelSource.IsCancellationRequested && command == CMD_EMPTY)
            {
                await Task.Delay(500);
            }

            paymentModel.CreditBusy = false;


            GetPaymentResult result = GetPaymentResult.Canceled;

            switch (command)
            {
                case CMD_FULL_PAYMENT:
                    paymentModel.CreditMessage = "FULL PAYMENT ACTIVATED";
                    await Task.Delay(1000);
                    result = GetPaymentResult.FullPayment;
                    paymentModel.PayedFake += paymentModel.Balance;
                    break;
                case CMD_PARTIAL_PAYMENT:
                    // A partial amount is capped at the balance. For example, with a balance of
                    // 3.00, P500 gives 5.00, which is cut down to 3.00.
                    if (partial_amount > paymentModel.Balance)
                    {
                        partial_amount = paymentModel.Balance;
                    }
                    paymentModel.CreditMessage = partial_amount.ToString() + " TL PAYED";
                    await Task.Delay(1000);
                    result = GetPaymentResult.PartialPayment;
                    paymentModel.PayedFake += partial_amount;
                    // A partial payment that brings the total up to the amount due is reported as
                    // FullPayment.
                    if (paymentModel.TotalPayed >= paymentModel.TotalAmount)
                    {
                        result = GetPaymentResult.FullPayment;
                    }

                    break;
                case CMD_REFUND:
                    paymentModel.CreditMessage = partial_amount.ToString() + " TL WILL REFUND";
                    await Task.Delay(1000);
                    // Passing a null coin system makes MakeRefund open the changer itself with
                    // acceptance off and close it again when done.
                    GetPaymentResult rr = await new CashSystem(paymentModel).MakeRefund(partial_amount, null);
                    paymentModel.CurrentUIMode = UIModes.CreditPage;
                    if (rr == GetPaymentResult.NotStarted)
                    {
                        paymentModel.CreditMessage = "RESULT CODE : -1";
                    }
                    if(rr == GetPaymentResult.FullPayment)
                    {
                        paymentModel.CreditMessage = "RESULT CODE : 0";
                    }
                    await Task.Delay(3000);
                    // Reset so the test refund is not subtracted later in CashSystem's overpayment
                    // calculation, which deducts DispensedRefund.
                    paymentModel.DispensedRefund = 0;
                    result = GetPaymentResult.Canceled;
                    break;
            }
            // Unhooked so later key presses no longer change this instance's command.
            paymentModel.UIForm.KeyPress -= UIForm_KeyPress;
            return result;
        }

        private bool ParseAmountFromCommand(string s)
        {
            int num = 0;
            if (int.TryParse(cmdStr.Substring(1), out num))
            {
                // The digits after the leading letter are read as hundredths: "P250" gives 250 /
                // 100 = 2.50. A non-numeric tail returns false and the command stays empty.
                partial_amount = num / 100m;
                return true;
            }
            return false;
        }

        private void ParseCommand()
        {
            int new_cmd = CMD_EMPTY;
            // Only the exact string "F001" triggers a full payment.
            if (cmdStr == "F001")
            {
                new_cmd = CMD_FULL_PAYMENT;
            }
            else
            if (cmdStr.StartsWith("P"))
            {
                if (ParseAmountFromCommand(cmdStr))
                {
                    new_cmd = CMD_PARTIAL_PAYMENT;
                }
            }
            else
            if (cmdStr.StartsWith("R"))
            {
                if (ParseAmountFromCommand(cmdStr))
                {
                    new_cmd = CMD_REFUND;
                }
            }

            // An unrecognised string sets CMD_EMPTY, so the polling loop keeps waiting.
            Interlocked.Exchange(ref command, new_cmd);
        }

        private void UIForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The keys are case-sensitive: 'A' clears the buffer, 'X' runs and then clears it, 'C'
            // cancels, and any other key is appended.
            if (e.KeyChar == 'A')
            {
                cmdStr = "";
            }
            else
            if (e.KeyChar == 'X')
            {
                ParseCommand();
                cmdStr = "";
            }
            else
            if (e.KeyChar == 'C')
            {
                CancelSource.Cancel();
            }
            else
            {
                cmdStr += e.KeyChar;
            }

            // Echoes the typed buffer under the title so the tester can see the pending command.
            paymentModel.CreditMessage = strTitlePrefix + cmdStr;
        }
    }
}
