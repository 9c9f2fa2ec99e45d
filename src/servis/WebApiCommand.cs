/*
 * Command envelope for the service: a code, an error code and a message, serialized to JSON by
 * ToString and carried in RestCommObject.CommandObj.
 */
using Newtonsoft.Json;

namespace TostOtomatv1.servis
{
    public class WebApiCommand
    {
        /// <summary>
        /// A reply with this CommandCode is treated as a failure by clsRoFoods.
        /// </summary>
        public static int APICMD_ERROR = -1;

        public static int APICMD_ROFOODS_START_TRANSACTION = 1;
        public static int APICMD_ROFOODS_CHECK_TRANSACTION = 2;
        public static int APICMD_ROFOODS_END_TRANSACTION = 3;

        public int CommandCode { get; set; }
        public int ErrorCode { get; set; }
        public string Message { get; set; }

        public WebApiCommand(int code, int err, string msg)
        {
            CommandCode = code;
            ErrorCode = err;
            Message = msg;
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
