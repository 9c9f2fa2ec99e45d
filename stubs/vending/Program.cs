// Stands in for the vending service that RestService/clsRoFoods post meal-card transactions to.
// It listens on 127.0.0.1 and reads and writes each envelope field with the program's own Crypto.
//   POST /api/Rofoods  command 1 (start) keeps a transaction for the amount with a new Token and
//                      Status 0; command 2 (check) returns its current Status; an unknown token
//                      or command answers CommandCode -1.
//   GET  /pay?token=T  marks the token paid (Status 1), e.g. curl "http://127.0.0.1:5081/pay?token=T"
// Usage: mono VendingService.exe [port]   (default 5081)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using TostOtomatv1.rofoods;
using TostOtomatv1.servis;

namespace VendingService
{
    /// <summary>
    /// Transactions live only in the static dictionary, so they are lost when the process exits.
    /// Main serves one request at a time and hands the POST body to Handle, which decrypts the
    /// envelope, answers it and encrypts the reply. Any exception, such as a body that does not
    /// parse, answers 400 with its message.
    /// </summary>
    class Program
    {
        static readonly Dictionary<string, RofoodsApiParams> transactions = new Dictionary<string, RofoodsApiParams>();

        static void Main(string[] args)
        {
            string prefix = "http://127.0.0.1:" + (args.Length > 0 ? args[0] : "5081") + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Vending service stand-in on " + prefix + "api/Rofoods");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                string path = ctx.Request.Url.AbsolutePath, answer;
                ctx.Response.StatusCode = 200;
                try
                {
                    if (ctx.Request.HttpMethod == "POST" && path == "/api/Rofoods")
                        answer = Handle(new StreamReader(ctx.Request.InputStream).ReadToEnd());
                    else if (path == "/pay" && transactions.TryGetValue(ctx.Request.QueryString["token"] ?? "", out RofoodsApiParams paid))
                    {
                        paid.Status = 1;
                        answer = "paid " + paid.Token;
                    }
                    else
                    {
                        ctx.Response.StatusCode = 404;
                        answer = "not found";
                    }
                }
                catch (Exception e)
                {
                    ctx.Response.StatusCode = 400;
                    answer = e.Message;
                }
                Console.WriteLine(ctx.Request.HttpMethod + " " + ctx.Request.Url.PathAndQuery + " -> " + ctx.Response.StatusCode + (path == "/api/Rofoods" ? "" : " " + answer));
                byte[] body = Encoding.UTF8.GetBytes(answer);
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
        }

        static string Handle(string json)
        {
            RestCommObject request = JsonConvert.DeserializeObject<RestCommObject>(json).Decrypt();
            WebApiCommand command = JsonConvert.DeserializeObject<WebApiCommand>(request.CommandObj);
            RofoodsApiParams p = JsonConvert.DeserializeObject<RofoodsApiParams>(request.Object1);
            var reply = new RestCommObject();
            if (command.CommandCode == WebApiCommand.APICMD_ROFOODS_START_TRANSACTION)
            {
                p.Token = Guid.NewGuid().ToString("N");
                p.Status = 0;
                transactions[p.Token] = p;
                reply.CommandObj = new WebApiCommand(command.CommandCode, 0, "Transaction started").ToString();
                reply.Object1 = JsonConvert.SerializeObject(p);
            }
            else if (command.CommandCode == WebApiCommand.APICMD_ROFOODS_CHECK_TRANSACTION && transactions.TryGetValue(p.Token ?? "", out RofoodsApiParams t))
            {
                reply.CommandObj = new WebApiCommand(command.CommandCode, 0, "Status " + t.Status).ToString();
                reply.Object1 = JsonConvert.SerializeObject(t);
            }
            else
            {
                string why = command.CommandCode == WebApiCommand.APICMD_ROFOODS_CHECK_TRANSACTION ? "Unknown token " + p.Token : "Unknown command " + command.CommandCode;
                reply.CommandObj = new WebApiCommand(WebApiCommand.APICMD_ERROR, 1, why).ToString();
            }
            Console.WriteLine(reply.CommandObj + " " + reply.Object1);
            return JsonConvert.SerializeObject(reply.Encrypt());
        }
    }
}
