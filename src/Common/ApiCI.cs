using System.Collections.Generic;

namespace SelleRio.Common
{
    /// <summary>
    /// The order station's answer with codes: the codes and the id of their block.
    /// </summary>
    public class ApiCI
    {
        public string OmsId { get; set; }
        public List<string> Codes { get; set; } = new List<string>();
        public string BlockId { get; set; }
    }
}
