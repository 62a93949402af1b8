using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace SelleRio.Files
{
    /// <summary>
    /// A licence key is the vendor's RSA signature (SHA-256, base64) over the identifier of the
    /// computer it is issued for. Only the vendor's public key is held here.
    /// </summary>
    public class Security
    {
        private const string vendorModulus = "zcmYLVr8jFNUs2UrMmwGLU3dSpwHJxfT7MP5QQBSVWFtsfx5wc934e0xirFSsBvlWaUD0ckAEtoeKQOO2ZzDV2oeSKrPzlxEXq8ZJytihx4ehuFEJNkjVCixOFfncLMV3wXWqhF5n2ozFS50FUAACJ6Cxy4lwB9Pf15lL0ZnQNItgBZlNG7M24MiInW7pnO4idigtt3SiodTzA2HtU48OvE2lgS6nvJtZYGQ89MlTiJaKRcI2n9bpP4K2xBq3+NtzCO/c03XII0k7APSJU+dJUvWSQ9spjqth38t58vl8T0gFYXfL8253Y63XgJlE5CFelVOnDpiTRviV6zD1YucgQ==";
        private const string vendorExponent = "AQAB";

        /// <summary>
        /// The identifier of this computer, e.g. "1A2B-3C4D-5E6F-7A8B".
        /// </summary>
        public static string ComputerId()
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName.ToUpperInvariant() + "|" + Environment.ProcessorCount));
                string hex = BitConverter.ToString(hash, 0, 8).Replace("-", "");
                return string.Join("-", Enumerable.Range(0, 4).Select(i => hex.Substring(i * 4, 4)));
            }
        }

        public static bool CheckActivation(string key)
        {
            try
            {
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportParameters(new RSAParameters()
                    {
                        Modulus = Convert.FromBase64String(vendorModulus),
                        Exponent = Convert.FromBase64String(vendorExponent)
                    });
                    return rsa.VerifyData(Encoding.UTF8.GetBytes(ComputerId()), "SHA256", Convert.FromBase64String(key.Trim()));
                }
            }
            // Mono throws IndexOutOfRangeException for an empty signature.
            catch (Exception ex) when (ex is FormatException || ex is CryptographicException || ex is IndexOutOfRangeException)
            {
                return false;
            }
        }
    }
}
