/*
 * Shows a payment flow whose state lives in a PaymentViewModel: the constructor creates the model,
 * hands it this form and the UI synchronization context, and binds labels and the cancel button to
 * its properties. Changes a binding can't express (spinner, bill labels, blink timer, QR image,
 * current mode) arrive through PropertyChanged and are applied by code here. ChangeMode maps the
 * model's UIModes value to one panel of panelManager1. Payment buttons forward a choice to the
 * model only while the selection panel is shown, and test-mode gestures on the keyboard and labels
 * reach extra payment types.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Threading;
using ZXing;
using ZXing.Common;
using System.Drawing.Imaging;
using ZXing.QrCode;
using TostOtomatv1.Loging;
using ZXing.Rendering;
using TostOtomatv1.Properties;

namespace TostOtomatv1.PaymentSystem
{
    public partial class PaymentForm : Form
    {
        PaymentViewModel paymentModel;
        /// <summary>
        /// Cached placeholder from GetProgressImage, returned for an empty token and after a QR
        /// failure; the QrToken handler must not dispose it because every later caller gets the
        /// same instance.
        /// </summary>
        Image Progress_Bitmap;

        /// <summary>
        /// Ticks left in the error-message blink; reset to 5 on each CashErrMsg change. With the
        /// 500 ms interval, ticks 1 to 4 toggle visibility and tick 5 leaves the label shown and
        /// stops the timer, about 2.5 s in all.
        /// </summary>
        int CashMsgBlinkCounter = 5;
        /// <summary>
        /// Keys typed while the selection panel is shown; an 'A' restarts it, and any other key is
        /// appended.
        /// </summary>
        string cmdStr = "";

        /// <summary>
        /// Time of the previous logo click; with ClickCount it detects rapid clicking.
        /// </summary>
        DateTime LastClick = DateTime.Now;
        int ClickCount;

        
        public PaymentForm()
        {
            InitializeComponent();

            paymentModel = new PaymentViewModel();
            // UIContext is static, so only the first form to be built sets it and later forms
            // reuse that context; it is read after InitializeComponent has created controls on
            // this thread.
            if (PaymentViewModel.UIContext == null)
                PaymentViewModel.UIContext = SynchronizationContext.Current;

            paymentModel.UIForm = this;

            paymentModel.PropertyChanged += PaymentModel_PropertyChanged;

            // Formatting must be enabled for FormatString to apply; "0.## ₺" keeps at most two
            // decimals, so 12.5 shows as "12.5 ₺" and 15 as "15 ₺". DataBindings[0] is the binding
            // just added, since each label has only this one.
            lblToplamTutar.DataBindings.Add("Text", paymentModel, "TotalAmount",true);
            lblToplamTutar.DataBindings[0].FormatString = "0.## ₺";

            lblOdenen.DataBindings.Add("Text", paymentModel, "TotalPayed",true);
            lblOdenen.DataBindings[0].FormatString = "0.## ₺";

            lblKalan.DataBindings.Add("Text", paymentModel, "Balance", true);
            lblKalan.DataBindings[0].FormatString = "0.## ₺";

            lblMesaj.DataBindings.Add("Text", paymentModel, "Message");
          
            lblRefundAmount.DataBindings.Add("Text", paymentModel, "RefundAmount", true);
            lblRefundAmount.DataBindings[0].FormatString = "0.## ₺";

            lblRefunded.DataBindings.Add("Text", paymentModel, "DispensedRefund", true);
            lblRefunded.DataBindings[0].FormatString = "0.## ₺";

            // The cancel button is enabled and disabled by the model through CanCancel.
            btnCancel.DataBindings.Add("Enabled", paymentModel, "CanCancel");

            lblQrMessage.DataBindings.Add("Text", paymentModel, "QrMessage");

            // The same Balance as lblKalan, shown on the Metropol panel.
            lblMetropolTutar.DataBindings.Add("Text", paymentModel, "Balance", true);
            lblMetropolTutar.DataBindings[0].FormatString = "0.## ₺";

            lblCashErrMsg.DataBindings.Add("Text", paymentModel, "CashErrMsg");

            // Both timer labels hide together whenever TimerRunning is false.
            lblTimeTitle.DataBindings.Add("Visible", paymentModel, "TimerRunning");
            lblKalanSure.DataBindings.Add("Text", paymentModel, "TimeLeft");
            lblKalanSure.DataBindings.Add("Visible", paymentModel, "TimerRunning");
            lblCreditMessage.DataBindings.Add("Text", paymentModel, "CreditMessage");

            // Walks only the form's direct children, so btnCancel and btnKeyboard lose their tab
            // stop; buttons inside the panels keep theirs.
            foreach (Control con in Controls)
            {
                if (con is Button)
                    ((Button)con).TabStop = false;
            }
        }

        public PaymentViewModel GetPaymentModel()
        {
            return paymentModel;
        }

        /// <summary>
        /// Handles only the listed property names; every other change is left to the data bindings.
        /// </summary>
        private void PaymentModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "CreditBusy":
                    pctCreditSpinner.Visible = paymentModel.CreditBusy;
                    break;

                case "BILLTYPE_5":
                    lbl5tl.Visible = paymentModel.BILLTYPE_5;
                    break;

                case "BILLTYPE_10":
                    lbl10tl.Visible = paymentModel.BILLTYPE_10;
                    break;

                case "BILLTYPE_20":
                    lbl20tl.Visible = paymentModel.BILLTYPE_20;
                    break;
                // Restarts a full five-tick blink, even if a blink is already running.
                case "CashErrMsg":
                    CashMsgBlinkCounter = 5;
                    tmrBlink.Start();
                    break;

                case "CurrentUIMode":
                    ChangeMode(paymentModel.CurrentUIMode);
                    break;

                case "QrToken":
                    // The QR bitmap it replaces is disposed, so each new token frees the last one;
                    // the kept progress image stays.
                    var oldQrImage = pctQrImage.Image;
                    pctQrImage.Image = GetQRImage(paymentModel.QrToken);
                    if (oldQrImage != Progress_Bitmap) oldQrImage?.Dispose();
                    break;

                    
            }
        }

        /// <summary>
        /// Each UIModes value selects one panel; a value not listed leaves the current panel shown.
        /// Returning to the selection page also re-enables cancelling.
        /// </summary>
        void ChangeMode(UIModes uIModes)
        {
            switch (uIModes)
            {
                case UIModes.SelectionPage:
                    panelManager1.SelectedPanel = SelectionPanel;
                    paymentModel.CanCancel = true;
                    break;

                case UIModes.CasePage:
                    panelManager1.SelectedPanel = CashPanel;
                    break;

                case UIModes.CreditPage:
                    panelManager1.SelectedPanel = CreditPanel;
                    break;

                case UIModes.MetropolPage:
                    panelManager1.SelectedPanel = MetropolPanel;
                    break;

                case UIModes.WithCodePage:
                    panelManager1.SelectedPanel = WithCodePanel;
                    break;

                case UIModes.RefundPage:
                    panelManager1.SelectedPanel = RefundPanel;
                    break;

               case UIModes.PaymentDone:
                    panelManager1.SelectedPanel = PaymentDonePage;
                    break;

                case UIModes.Message:
                    panelManager1.SelectedPanel = MessagePanel;
                    break;

                case UIModes.Progress:
                    panelManager1.SelectedPanel = ProgressPanel;
                    break;


            }
        }

        /// <summary>
        /// Applies the mode the model holds at load time, since no change event is raised for a
        /// value that was already set.
        /// </summary>
        private void PaymentForm_Load(object sender, EventArgs e)
        {
            ChangeMode(paymentModel.CurrentUIMode);
        }

        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            paymentModel.UI_CancelButtonPressed();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            panelManager1.SelectedIndex++;
        }

        private void btnSelectCash_Click(object sender, EventArgs e)
        {
            // Clicks are ignored once another panel is shown, so a method can't be chosen twice;
            // each method also needs its settings flag.
            if (panelManager1.SelectedPanel == SelectionPanel)
            {
                if (Properties.Settings.Default.CashEnabled)
                    paymentModel.UI_SelectPaymentMethod(PaymentViewModel.PaymentTypes.Cash);
            }
        }

        private void btnSelectCredit_Click(object sender, EventArgs e)
        {
            if (panelManager1.SelectedPanel == SelectionPanel)
            {
                if (Properties.Settings.Default.NayaxEnabled)
                    paymentModel.UI_SelectPaymentMethod(PaymentViewModel.PaymentTypes.Cashless);
            }
        }

        private void btnSelectRofoods_Click(object sender, EventArgs e)
        {
            if (panelManager1.SelectedPanel == SelectionPanel)
            {
                if (Properties.Settings.Default.MetropolEnabled)
                    paymentModel.UI_SelectPaymentMethod(PaymentViewModel.PaymentTypes.Metropol);
            }
        }

        private void btnSelectCode_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Loads the resource once and keeps it for all later calls.
        /// </summary>
        public Image GetProgressImage()
        {
            if (Progress_Bitmap == null)
                Progress_Bitmap = Resources.progress;

            return Progress_Bitmap;
        }

        /// <summary>
        /// Returns a new 256x256 bitmap per call, stretched into the 200x200 box; an empty string
        /// gives the shared placeholder, and any exception is logged and also gives the
        /// placeholder.
        /// </summary>
        public System.Drawing.Image GetQRImage(string content)
        {
            try
            {
                if (content == "")
                    return GetProgressImage();

                var barcodeWriter = new BarcodeWriter();
                barcodeWriter.Format = BarcodeFormat.QR_CODE;

                barcodeWriter.Options = new EncodingOptions { Height = 256, Width = 256 };
                barcodeWriter.Renderer = new BitmapRenderer();

                return barcodeWriter.Write(content);
            }
            catch (Exception ex)
            {
                Log.Error("GetQRImage", "GetQRImage", ex.Message);
                
                return GetProgressImage();
            }
        }

        /// <summary>
        /// Counts down CashMsgBlinkCounter; the final tick forces the label visible so the message
        /// never ends hidden.
        /// </summary>
        private void tmrBlink_Tick(object sender, EventArgs e)
        {
            if (CashMsgBlinkCounter > 0)
            {
                CashMsgBlinkCounter--;
                if (CashMsgBlinkCounter == 0)
                {
                    lblCashErrMsg.Visible = true;
                }
                else
                {
                    lblCashErrMsg.Visible = !lblCashErrMsg.Visible;
                }
            }

            if (CashMsgBlinkCounter == 0)
                tmrBlink.Stop();
        }

        /// <summary>
        /// Stops the blink timer so no tick touches the label after the form starts closing.
        /// </summary>
        private void PaymentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            tmrBlink.Stop();
            Log.Info("Payment form closing..");
            Log.Info("***********************************************************************");
        }

        /// <summary>
        /// KeyPreview lets the form see keys before child controls. Typing "xA987" works, since the
        /// 'A' discards the "x"; when the buffer equals "A987" it is cleared, and only in test mode
        /// is FakeOdeme chosen.
        /// </summary>
        private void PaymentForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(panelManager1.SelectedPanel == SelectionPanel)
            {
                if (e.KeyChar == 'A')
                    cmdStr = "A";
                else
                    cmdStr += e.KeyChar;

                if(cmdStr == "A987")
                {
                    cmdStr = "";
                    if (clsStatics.IsInTestMode())
                        paymentModel.UI_SelectPaymentMethod(PaymentViewModel.PaymentTypes.FakeOdeme);
                }
            }
        }

        /// <summary>
        /// Each click within 2 s of the previous one raises ClickCount, and a slower click resets
        /// it; the fifth quick follow-up (six clicks in a row) toggles the keyboard button and
        /// starts counting again.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            TimeSpan ts = DateTime.Now - LastClick;

            LastClick = DateTime.Now;

            if (ts.TotalSeconds < 2)
            {
                ClickCount++;
                if (ClickCount > 4)
                {
                    btnKeyboard.Visible = !btnKeyboard.Visible;
                    ClickCount = 0;
                }
            }
            else
            {
                ClickCount = 0;
            }
        }

        /// <summary>
        /// The toggle button stays hidden until the logo click gesture shows it.
        /// </summary>
        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            OnScreenKeyboard.ToggleVisibility();
        }

        /// <summary>
        /// On the selection panel in test mode, clicking the timer title chooses the TestMod
        /// payment type.
        /// </summary>
        private void lblTimeTitle_Click(object sender, EventArgs e)
        {
            if (panelManager1.SelectedPanel == SelectionPanel && clsStatics.IsInTestMode())
            {
                paymentModel.UI_SelectPaymentMethod(PaymentViewModel.PaymentTypes.TestMod);
            }
        }
    }
}
