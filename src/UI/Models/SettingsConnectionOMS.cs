using System;
using Newtonsoft.Json;

namespace SelleRio.UI.Models
{
    /// <summary>
    /// Connection to the order station (Host) and to the marking system's participant API
    /// (Markirovka.Host). ISMP holds the order station's client token, Markirovka the participant
    /// API's token.
    /// </summary>
    public class SettingsConnectionOMS
    {
        public string Host { get; set; } = "https://suzgrid.crpt.ru";
        public string OMSID { get; set; }
        public string ConnectionID { get; set; }
        public TypeMarking TypeMarking { get; set; } = TypeMarking.getAll()[0];
        public string Certificate { get; set; }
        public string CertificateThumbprint { get; set; }
        public bool CertCurrentUser { get; set; } = true;
        public DateTime ConnectionBeginTimes { get; set; }
        public string Error { get; set; }
        public ConnectionToken ISMP { get; private set; } = new ConnectionToken();
        public ConnectionToken Markirovka { get; private set; } = new ConnectionToken() { Host = "https://markirovka.crpt.ru" };

        public SettingsConnectionOMS Clone()
        {
            return JsonConvert.DeserializeObject<SettingsConnectionOMS>(JsonConvert.SerializeObject(this), new JsonSerializerSettings()
            {
                ContractResolver = new Common.PrivateResolver()
            });
        }
    }
}
