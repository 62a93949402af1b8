using System.IO;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace SelleRio.Common
{
    public class Utils
    {
        public static void HandleWebException(WebException exc)
        {
            MessageBox.Show(GetServerMessage(exc), "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The server's own message from the answer's body: the order station's globalErrors, the
        /// participant API's error_message, or the body as it is. Without an answer, the
        /// exception's message. The body can be read once.
        /// </summary>
        public static string GetServerMessage(WebException exc)
        {
            if (exc.Response == null)
            {
                return exc.Message;
            }
            string body;
            using (StreamReader reader = new StreamReader(exc.Response.GetResponseStream()))
            {
                body = reader.ReadToEnd();
            }
            ApiHelper.logger.Error("answer: " + body);
            try
            {
                JObject answer = JObject.Parse(body);
                string message = (string)answer.SelectToken("globalErrors[0].error") ?? (string)answer["error_message"];
                if (!string.IsNullOrEmpty(message))
                {
                    return message;
                }
            }
            catch (Newtonsoft.Json.JsonException)
            {
            }
            return string.IsNullOrEmpty(body) ? exc.Message : body;
        }
    }
}
