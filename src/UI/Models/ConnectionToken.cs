namespace SelleRio.UI.Models
{
    /// <summary>
    /// A token, or the error that came instead of it. Host is the address of the marking system's
    /// participant API, which issues the tokens.
    /// </summary>
    public class ConnectionToken
    {
        public string Host { get; set; }
        public string Token { get; set; }
        public string Error { get; set; }
    }
}
