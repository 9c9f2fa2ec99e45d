/*
 * Calls a QR payment service over HTTP. QrSalePos posts a sale for an amount and keeps both the
 * request and the parsed reply; QrSalePosInquiry then reuses them to ask about that same sale. The
 * two calls must run in that order on the same MetropolClient, because the inquiry reads the
 * stored QrToken, TransactionId, reference number and terminal details. Endpoints, credentials and
 * terminal identity are read from application settings in the constructor. Both calls send Basic
 * authentication, log the request JSON with the access key masked, and report failure as false
 * instead of throwing.
 */
using TostOtomatv1.Loging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace TostOtomatv1.metropol
{
    /// <summary>
    /// Fields sent with every request; MetropolClient fills AccessKey and ConsumerId from its
    /// settings.
    /// </summary>
    public class BaseRequest
    {
        public string AccessKey { get; set; }

        public int ConsumerId { get; set; }

        public string TxId { get; set; }
    }

    /// <summary>
    /// Common reply fields. The client methods never inspect Success or the error fields, so
    /// callers must check them.
    /// </summary>
    public class BaseResponse
    {
        public string TxId { get; set; }

        public bool Success { get; set; }

        public int ErrorCode { get; set; }

        public string ErrorMessage { get; set; }

        public string DisplayMessage { get; set; }

        public int WarrningCode { get; set; }

        public string WarningMessage { get; set; }
    }

    public class MetropolClient
    {
        /// <summary>
        /// These endpoint and credential fields are public and can be changed after construction;
        /// each call reads them when it sends.
        /// </summary>
        public string QrSalePos_Url = "";
        public string QrSalePosInquiry_Url = "";

        public string UserName = "";
        public string Password = "";
        public string AccessKey = "";
        public int ConsumerId;
        public string MerchantCode = "";
        public string TerminalCode = "";
        public string PosSerial = "";
        /// <summary>
        /// One HttpClient is reused for all requests, and its default Authorization header is set
        /// again before each post.
        /// </summary>
        private HttpClient _client;

        /// <summary>
        /// The last sale request, its reply, and the last inquiry reply; this is the state shared
        /// between QrSalePos and QrSalePosInquiry.
        /// </summary>
        public QrSaleRequest qrSaleRequest;
        public QrSalePosResponse qrSalePosResponse;
        public QrSaleInquiryResponse qrSaleInquiryResponse;

        public MetropolClient()
        {
            _client = new HttpClient();
            // Default limit of 20 s per request. A timeout surfaces as a TaskCanceledException,
            // after which both methods return false.
            _client.Timeout = TimeSpan.FromSeconds(20);

            QrSalePos_Url = Properties.Settings.Default.QrSalePos_Url;
            QrSalePosInquiry_Url = Properties.Settings.Default.QrSalePosInquiry_Url;
            UserName = Properties.Settings.Default.M_Username;
            Password = Properties.Settings.Default.M_Password;
            AccessKey = Properties.Settings.Default.M_AccessKey;
            ConsumerId = Properties.Settings.Default.M_ConsumerId;
            MerchantCode = Properties.Settings.Default.MerchantCode;
            TerminalCode = Properties.Settings.Default.TerminalCode;
            PosSerial = Properties.Settings.Default.PosSerial;
        }
        /// <summary>
        /// HttpClient refuses Timeout changes once it has sent a request, so this must be called
        /// before the first QrSalePos or QrSalePosInquiry.
        /// </summary>
        public void SetTimeout(Int32 seconds) { _client.Timeout = TimeSpan.FromSeconds(seconds); }

        /// <summary>
        /// Returns true when the server answers with a success status and the body parses to a
        /// non-null object. This says nothing about whether the sale went through; that outcome is
        /// in qrSalePosResponse. Cancellation through token is caught and logged like any other
        /// error.
        /// </summary>
        public async Task<Boolean> QrSalePos(Decimal amount, CancellationToken token)
        {
            try
            {
                // A new GUID is created per sale, and the inquiry sends the same value, so both
                // requests carry one reference.
                var referanceNo = Guid.NewGuid().ToString();

                Uri requestUri = new Uri(QrSalePos_Url);

                qrSaleRequest = new QrSaleRequest();
                // Cleared up front so a failed call leaves no earlier reply behind for
                // QrSalePosInquiry to pair with the new request.
                qrSalePosResponse = null;

                qrSaleRequest.AccessKey = AccessKey;
                qrSaleRequest.ConsumerId = ConsumerId;

                // The amount is cast to Single, so it is sent with float precision; for example,
                // 12.50 goes out as 12.5. The other sale fields are fixed values.
                qrSaleRequest.SaleDetail = new SaleDetail()
                {
                    SaleType = 1,
                    TransactionAmount = (Single)amount,
                    BatchNo = 0,
                    TransactionId = 0,
                    ProductId = 1,
                    ProductName = null,
                    WalletId = 1,
                    WalletName = null,
                    CurrencyId = 1,
                    Balance = 0,
                    ReferanceNo = referanceNo,
                    CardOwner = "",
                    IsDebitBonus = false
                };

                // Only merchant, terminal and serial come from settings. The other fields are sent
                // empty or null, and tranTime is never set, so it serializes as null.
                qrSaleRequest.TerminalDetail = new TerminalDetail()
                {
                    MerchantCode = MerchantCode,
                    TerminalCode = TerminalCode,
                    PosSerial = PosSerial,
                    DeviceModel = "",
                    SoftwareVersion = "",
                    AppName = "",
                    osVer = "",
                    claVersion = "",
                    managerVersion = "",
                    ecrVersion = "",
                    SelfIp = "",
                    SelfMac = "",
                    SelfImei = "",
                    WithOutPin = "",
                    tranDate = "",
                    MerchantTitle = null
                };

                var json = JsonConvert.SerializeObject(qrSaleRequest);
                var content = new StringContent(json, Encoding.UTF8, "application/json");

                // Masks every occurrence of the access key in the logged JSON. With an empty key
                // the JSON is logged unchanged, since Replace rejects an empty search string.
                Log.Info("QrSalePos", "Request", String.IsNullOrEmpty(AccessKey) ? json : json.Replace(AccessKey, "***"));

                // The Basic credential is the user name and password joined by a colon,
                // ASCII-encoded, then Base64-encoded. Because it is set on the shared client's
                // default headers, it applies to every later request from that client.
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.ASCII.GetBytes(UserName + ":" + Password)));

                HttpResponseMessage response = await _client.PostAsync(requestUri, content, token);
                if (response.IsSuccessStatusCode)
                {
                    String body = await response.Content.ReadAsStringAsync();
                    Log.Info("QrSalePos", "Responce", body);
                    // A body of null deserializes to a null object and so counts as failure below.
                    qrSalePosResponse = JsonConvert.DeserializeObject<QrSalePosResponse>(body);
                }
                else
                {
                    // On a non-success status the body is neither read nor logged.
                    qrSalePosResponse = null;
                }
                if (qrSalePosResponse != null)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.Error("QrSalePos", ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Asks about the sale from the last QrSalePos. Returns true when a non-null reply was
        /// parsed into qrSaleInquiryResponse, whose fields hold the actual outcome.
        /// </summary>
        public async Task<Boolean> QrSalePosInquiry(CancellationToken token)
        {
            try
            {
                // Enforces the call order: without a stored request and reply from QrSalePos,
                // there is no token or transaction to ask about.
                if (qrSalePosResponse == null || qrSaleRequest == null)
                {
                    Log.Error("QrSalePosInquiry", "QrSalePos başarılı olarak çalışmadan Inquiry yapılamaz.");
                    return false;
                }

                Uri requestUri = new Uri(QrSalePosInquiry_Url);
                // The QR token from the sale reply becomes QrCode, and its TransactionId replaces
                // the 0 sent with the sale. The rest of the sale and terminal details are copied
                // from the stored request.
                var json = JsonConvert.SerializeObject(new QrSaleInquiryRequest()
                {
                    AccessKey = AccessKey,
                    ConsumerId = ConsumerId,
                    QrCode = qrSalePosResponse.QrToken,
                    EntryMode = "",
                    TerminalDetail = qrSaleRequest.TerminalDetail,
                    SaleDetail = new SaleDetail()
                    {
                        SaleType = 1,
                        TransactionAmount = qrSaleRequest.SaleDetail.TransactionAmount,
                        BatchNo = 0,
                        TransactionId = qrSalePosResponse.TransactionId,
                        ProductId = qrSaleRequest.SaleDetail.ProductId,
                        ProductName = qrSaleRequest.SaleDetail.ProductName,
                        WalletId = qrSaleRequest.SaleDetail.WalletId,
                        WalletName = qrSaleRequest.SaleDetail.WalletName,
                        CurrencyId = qrSaleRequest.SaleDetail.CurrencyId,
                        Balance = 0,
                        ReferanceNo = qrSaleRequest.SaleDetail.ReferanceNo,
                        CardOwner = qrSaleRequest.SaleDetail.CardOwner,
                        IsDebitBonus = false
                    }
                });
                var content = new StringContent(json, Encoding.UTF8, "application/json");

                Log.Info("QrSalePosInquiry", "Request", String.IsNullOrEmpty(AccessKey) ? json : json.Replace(AccessKey, "***"));

                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.ASCII.GetBytes(UserName + ":" + Password)));

                HttpResponseMessage response = await _client.PostAsync(requestUri, content, token);
                if (response.IsSuccessStatusCode)
                {
                    String body = await response.Content.ReadAsStringAsync();
                    Log.Info("QrSalePosInquiry", "Responce", body);
                    qrSaleInquiryResponse = JsonConvert.DeserializeObject<QrSaleInquiryResponse>(body);
                }
                else
                {
                    // On a non-success status the previous inquiry reply is discarded, so a stale
                    // reply is never reported as current.
                    qrSaleInquiryResponse = null;
                }

                if (qrSaleInquiryResponse != null)
                {
                    return true;
                }

            }
            catch (TaskCanceledException) when (token.IsCancellationRequested)
            {
            }
            catch (Exception ex)
            {
                Log.Error("QrSalePosInquiry", ex.Message);
            }

            return false;
        }
    }

    public class QrSaleInquiryRequest : BaseRequest
    {
        public SaleDetail SaleDetail { get; set; }

        public TerminalDetail TerminalDetail { get; set; }

        public String QrCode { get; set; }

        public String EntryMode { get; set; }
    }

    public class QrSaleInquiryResponse : BaseResponse
    {
        public string QrToken { get; set; }

        public int TransactionId { get; set; }

        public string CardOwnerId { get; set; }

        public string CardNo { get; set; }

        public float TransactionAmount { get; set; }

        public double CardBalance { get; set; }

        public int BatchNo { get; set; }

        public string TerminalId { get; set; }

        public string MerchantId { get; set; }
    }

    public class QrSalePosResponse : BaseResponse
    {
        public string QrToken { get; set; }

        public int TransactionId { get; set; }

        public string MerchantId { get; set; }

        public string TerminalId { get; set; }
    }

    public class QrSaleRequest : BaseRequest
    {
        public SaleDetail SaleDetail { get; set; }

        public TerminalDetail TerminalDetail { get; set; }
    }

    /// <summary>
    /// Shared by both requests. QrSalePos fills it with fixed values around the amount and
    /// reference, and the inquiry copies most of it back.
    /// </summary>
    public class SaleDetail
    {
        public int SaleType { get; set; }

        public float TransactionAmount { get; set; }

        public int BatchNo { get; set; }

        public int TransactionId { get; set; }

        public int ProductId { get; set; }

        public string ProductName { get; set; }

        public int WalletId { get; set; }

        public string WalletName { get; set; }

        public int CurrencyId { get; set; }

        public double Balance { get; set; }

        public string ReferanceNo { get; set; }

        public string CardOwner { get; set; }

        public bool IsDebitBonus { get; set; }
    }

    public class TerminalDetail
    {
        public string MerchantCode { get; set; }

        public string TerminalCode { get; set; }

        public string PosSerial { get; set; }

        public string DeviceModel { get; set; }

        public string SoftwareVersion { get; set; }

        public string AppName { get; set; }

        public string osVer { get; set; }

        public string claVersion { get; set; }

        public string managerVersion { get; set; }

        public string ecrVersion { get; set; }

        public string SelfIp { get; set; }

        public string SelfMac { get; set; }

        public string SelfImei { get; set; }

        public string WithOutPin { get; set; }

        public string tranDate { get; set; }

        public string tranTime { get; set; }

        public string MerchantTitle { get; set; }
    }
}
