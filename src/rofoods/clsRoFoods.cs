/*
 * Talks to the remote service for QR payments and draws QR codes. CreateTransaction and
 * CheckTransaction follow one path: the parameters are serialized into Object1, a command with the
 * matching code goes into CommandObj, and a fresh RestService posts them with the caller's
 * timeout. The reply's CommandObj is read first. No reply, an error code or any exception gives
 * null; otherwise Object1 is turned back into the returned parameters. GetQRImage only renders a
 * string as a bitmap.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Threading.Tasks;
using TostOtomatv1.Loging;
using TostOtomatv1.servis;
using ZXing;
using ZXing.OneD;

namespace TostOtomatv1.rofoods
{
    public class clsRoFoods
    {
        public async Task<RofoodsApiParams> CreateTransaction(RofoodsApiParams apiParams, int timeout_seconds)
        {
            try
            {
                RestCommObject item = new RestCommObject
                {
                    CommandObj = new WebApiCommand(WebApiCommand.APICMD_ROFOODS_START_TRANSACTION, 0, "").ToString(),
                    Object1 = JsonConvert.SerializeObject(apiParams),
                };

                // A new RestService per call keeps each call's timeout separate.
                RestService restService = new RestService();
                restService.SetTimeout(timeout_seconds);
                // Null here covers a failed status, an empty reply and errors caught inside
                // MakePostRequest.
                var serviceRespose = await restService.MakePostRequest(item);
                if (serviceRespose == null)
                {
                    Log.Error("RofoodsCreateTransaction", "No connection to servis.");
                    return null;
                }

                // Only CommandCode decides failure; ErrorCode is not examined.
                var webApiCommand = JsonConvert.DeserializeObject<WebApiCommand>(serviceRespose.CommandObj);
                if (webApiCommand.CommandCode == WebApiCommand.APICMD_ERROR)
                {
                    Log.Error("RofoodsCreateTransaction", webApiCommand.Message);
                    return null;
                }
                Log.Info("RofoodsCreateTransaction", webApiCommand.Message);

                // The result is built from the service's reply, not from apiParams, so only fields
                // the service fills are set.
                var transaction = JsonConvert.DeserializeObject<RofoodsApiParams>(serviceRespose.Object1);
                Log.Info("RofoodsCreateTransaction", transaction.Amount.ToString(), transaction.Token);
                return transaction;
            }
            catch (Exception e)
            {
                Log.Error("RofoodsCreateTransaction", "Exception", e.Message);
                return null;
            }
        }

        public async Task<RofoodsApiParams> CheckTransaction(RofoodsApiParams apiParams, int timeout_seconds)
        {
            try
            {
                RestCommObject item = new RestCommObject
                {
                    CommandObj = new WebApiCommand(WebApiCommand.APICMD_ROFOODS_CHECK_TRANSACTION, 0, "").ToString(),
                    Object1 = JsonConvert.SerializeObject(apiParams),
                };

                RestService restService = new RestService();
                restService.SetTimeout(timeout_seconds);
                var serviceRespose = await restService.MakePostRequest(item);
                if (serviceRespose == null)
                {
                    Log.Error("RofoodsCheckTransaction", "No connection to servis.");
                    return null;
                }

                var webApiCommand = JsonConvert.DeserializeObject<WebApiCommand>(serviceRespose.CommandObj);
                if (webApiCommand.CommandCode == WebApiCommand.APICMD_ERROR)
                {
                    Log.Error("RofoodsCheckTransaction", webApiCommand.Message);
                    return null;
                }
                Log.Info("RofoodsCheckTransaction", webApiCommand.Message);

                // Callers read Status from this reply to learn whether the provision has arrived
                // (0 waiting, 1 received).
                var transaction = JsonConvert.DeserializeObject<RofoodsApiParams>(serviceRespose.Object1);
                Log.Info("RofoodsCheckTransaction", "Status", transaction.Status.ToString());                
                return transaction;
            }
            catch (Exception e)
            {
                Log.Error("RofoodsCheckTransaction", "Exception", e.Message);
                return null;
            }
        }

        public Image GetQRImage(string content)
        {
            try
            {
                // Renders a 256 by 256 QR bitmap; any encoding error is logged and gives null.
                BarcodeWriter barcodeWritter = new BarcodeWriter();
                barcodeWritter.Format = BarcodeFormat.QR_CODE;
                barcodeWritter.Options = new ZXing.Common.EncodingOptions
                {
                    Height = 256,
                    Width = 256, 
                };
                barcodeWritter.Renderer = new ZXing.Rendering.BitmapRenderer();

                return barcodeWritter.Write(content);
            }
            catch (Exception e)
            {
                Log.Error("RoFoods", "GetQRImage", e.Message);
                return null;
            }
        }
    }
}
