// Stand-in for the marking system's servers, which no machine here reaches: the order station (OMS API
// v2) and the participant API, on one small HTTP server on 127.0.0.1. It issues auth data and, for
// data signed with a certificate (an attached CMS signature, as the CryptoPro stand-in makes), tokens;
// it refuses requests without a token it issued; it answers ping, orders and buffer status from its
// data file, hands out well-formed codes of a buffer's GTIN while they last, and answers a code's card
// with the product name of its GTIN. State lives in memory. Usage: MarkingServer <port> [data.json]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MarkingServer
{
    public class Server : IDisposable
    {
        private class HttpError : Exception
        {
            public readonly int status;

            public HttpError(int status, string message) : base(message)
            {
                this.status = status;
            }
        }

        private readonly HttpListener listener = new HttpListener();
        private readonly JObject data;
        private readonly Dictionary<string, string> authData = new Dictionary<string, string>();
        private readonly HashSet<string> participantTokens = new HashSet<string>();
        private readonly HashSet<string> clientTokens = new HashSet<string>();
        private readonly Random random = new Random();
        private int serial;

        public Server(int port, string dataFile)
        {
            data = JObject.Parse(File.ReadAllText(dataFile, Encoding.UTF8));
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            listener.BeginGetContext(onRequest, null);
        }

        public static void Main(string[] args)
        {
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");
            using (new Server(int.Parse(args[0]), dataFile))
            {
                Console.WriteLine($"Marking system stand-in on http://127.0.0.1:{args[0]}/");
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void onRequest(IAsyncResult asyncResult)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(asyncResult);
                listener.BeginGetContext(onRequest, null);
            }
            catch (Exception ex) when (ex is ObjectDisposedException || ex is HttpListenerException)
            {
                return;
            }

            int status = 200;
            JToken answer;
            try
            {
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                lock (data)
                {
                    answer = route(context.Request, body);
                }
            }
            catch (HttpError error)
            {
                status = error.status;
                answer = context.Request.Url.AbsolutePath.StartsWith("/api/v2/")
                    ? new JObject { ["success"] = false, ["globalErrors"] = new JArray(new JObject { ["error"] = error.Message, ["errorCode"] = status }) }
                    : new JObject { ["error_message"] = error.Message };
            }
            catch (Exception error)
            {
                status = 400;
                answer = new JObject { ["error_message"] = error.Message };
            }
            Console.WriteLine($"{context.Request.HttpMethod} {context.Request.Url.PathAndQuery} -> {status}");
            byte[] bytes = Encoding.UTF8.GetBytes(answer.ToString(Formatting.None));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json;charset=UTF-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private JToken route(HttpListenerRequest request, string body)
        {
            string path = request.Url.AbsolutePath;
            if (request.HttpMethod == "GET" && path == "/api/v3/true-api/auth/key")
            {
                string uuid = Guid.NewGuid().ToString();
                authData[uuid] = Convert.ToBase64String(Guid.NewGuid().ToByteArray()).TrimEnd('=');
                return new JObject { ["uuid"] = uuid, ["data"] = authData[uuid] };
            }
            Match signIn = Regex.Match(path, "^/api/v3/true-api/auth/simpleSignIn(?:/([^/]+))?$");
            if (request.HttpMethod == "POST" && signIn.Success)
            {
                return this.signIn(JObject.Parse(body), signIn.Groups[1].Success ? Uri.UnescapeDataString(signIn.Groups[1].Value) : null);
            }
            if (request.HttpMethod == "POST" && path == "/api/v3/true-api/cises/info")
            {
                string authorization = request.Headers["Authorization"] ?? "";
                if (!authorization.StartsWith("Bearer ") || !participantTokens.Contains(authorization.Substring(7)))
                {
                    throw new HttpError(401, "Токен доступа недействителен");
                }
                return new JArray(JArray.Parse(body).Select(cis => card((string)cis)));
            }
            Match oms = Regex.Match(path, "^/api/v2/([a-z]+)/(ping|orders|buffer/status|codes)$");
            if (request.HttpMethod == "GET" && oms.Success)
            {
                if (!clientTokens.Contains(request.Headers["clientToken"] ?? ""))
                {
                    throw new HttpError(401, "Токен клиента (clientToken) недействителен");
                }
                if (request.QueryString["omsId"] != (string)data["omsId"])
                {
                    throw new HttpError(400, "Неизвестный omsId");
                }
                return orderStation(oms.Groups[1].Value, oms.Groups[2].Value, request.QueryString);
            }
            throw new HttpError(404, "Метод не найден: " + request.HttpMethod + " " + path);
        }

        /// <summary>
        /// A token for auth data signed with a certificate: the participant API's token, or with a
        /// connection ID the order station's client token.
        /// </summary>
        private JToken signIn(JObject request, string connectionId)
        {
            string uuid = (string)request["uuid"];
            string issued;
            if (uuid == null || !authData.TryGetValue(uuid, out issued))
            {
                throw new HttpError(401, "Данные для авторизации не выдавались или уже использованы");
            }
            authData.Remove(uuid);
            var signature = new SignedCms();
            try
            {
                signature.Decode(Convert.FromBase64String((string)request["data"] ?? ""));
                // With true, only the signature is checked and any certificate is accepted. The
                // real participant API also requires the certificate to belong to a registered
                // participant.
                signature.CheckSignature(true);
            }
            catch (Exception ex) when (ex is FormatException || ex is CryptographicException)
            {
                throw new HttpError(401, "Подпись недействительна: " + ex.Message);
            }
            if (Encoding.UTF8.GetString(signature.ContentInfo.Content) != issued)
            {
                throw new HttpError(401, "Подписаны не те данные, что были выданы");
            }
            // Tokens here never expire and stay valid until the process ends, whereas the real
            // API's tokens have a limited lifetime.
            string token = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
            if (connectionId == null)
            {
                participantTokens.Add(token);
            }
            else if (connectionId == (string)data["connectionId"])
            {
                clientTokens.Add(token);
            }
            else
            {
                throw new HttpError(403, "Неизвестное подключение к СУЗ: " + connectionId);
            }
            return new JObject { ["token"] = token };
        }

        private JToken orderStation(string productGroup, string method, System.Collections.Specialized.NameValueCollection query)
        {
            var orders = data["orders"].Where(order => (string)order["productGroupType"] == productGroup);
            switch (method)
            {
                case "ping":
                    // The version strings are fixed in this stub, whatever the data file holds.
                    return new JObject { ["omsId"] = data["omsId"], ["apiVersion"] = "2.0.28", ["omsVersion"] = "3.1.8.0" };
                case "orders":
                    return new JObject { ["omsId"] = data["omsId"], ["orderInfos"] = new JArray(orders.Select(order => new JObject
                    {
                        ["orderId"] = order["orderId"],
                        ["orderStatus"] = order["orderStatus"],
                        ["createdTimestamp"] = order["createdTimestamp"],
                        ["productGroupType"] = order["productGroupType"],
                        ["buffers"] = new JArray(order["buffers"].Select(buffer => bufferInfo(order, buffer)))
                    })) };
            }
            JToken found = orders.FirstOrDefault(order => (string)order["orderId"] == query["orderId"]);
            JToken foundBuffer = found?["buffers"].FirstOrDefault(buffer => (string)buffer["gtin"] == query["gtin"]);
            if (foundBuffer == null)
            {
                throw new HttpError(404, $"Заказ {query["orderId"]} с GTIN {query["gtin"]} не найден");
            }
            if (method == "buffer/status")
            {
                return bufferInfo(found, foundBuffer);
            }

            int quantity;
            if (!int.TryParse(query["quantity"], out quantity) || quantity < 1)
            {
                throw new HttpError(400, "Неверное количество кодов");
            }
            int available = (int)foundBuffer["availableCodes"];
            if (quantity > available)
            {
                throw new HttpError(400, $"Запрошено {quantity} кодов, доступно {available}");
            }
            foundBuffer["availableCodes"] = available - quantity;
            var codes = new JArray();
            for (int i = 0; i < quantity; i++)
            {
                codes.Add(code((string)foundBuffer["gtin"]));
            }
            return new JObject { ["omsId"] = data["omsId"], ["codes"] = codes, ["blockId"] = Guid.NewGuid().ToString() };
        }

        private JObject bufferInfo(JToken order, JToken buffer)
        {
            int available = (int)buffer["availableCodes"];
            return new JObject
            {
                ["orderId"] = order["orderId"],
                ["gtin"] = buffer["gtin"],
                ["omsId"] = data["omsId"],
                ["totalCodes"] = buffer["totalCodes"],
                ["availableCodes"] = available,
                ["leftInBuffer"] = available,
                ["bufferStatus"] = available > 0 ? "ACTIVE" : "EXHAUSTED"
            };
        }

        /// <summary>
        /// 01, the GTIN, 21 and a 13-character serial, then GS and the 91 key and 92 signature tails.
        /// </summary>
        private string code(string gtin)
        {
            const string alphabet = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            serial++;
            string number = serial.ToString("D5") + new string(Enumerable.Range(0, 8).Select(i => alphabet[random.Next(alphabet.Length)]).ToArray());
            byte[] tail = new byte[33];
            random.NextBytes(tail);
            // The 91 value is fixed and the 92 tail is random bytes, so neither is a check value
            // computed by the real system.
            return "01" + gtin + "21" + number + "\u001d91" + "EE06" + "\u001d92" + Convert.ToBase64String(tail);
        }

        private JObject card(string cis)
        {
            Match match = Regex.Match(cis ?? "", @"^01(\d{14})21");
            JToken product = match.Success ? data["products"].FirstOrDefault(item => (string)item["gtin"] == match.Groups[1].Value) : null;
            if (product == null)
            {
                return new JObject { ["errorMessage"] = $"Код идентификации {cis} не найден" };
            }
            return new JObject { ["cisInfo"] = new JObject { ["requestedCis"] = cis, ["cis"] = cis, ["gtin"] = product["gtin"], ["productName"] = product["productName"] } };
        }
    }
}
