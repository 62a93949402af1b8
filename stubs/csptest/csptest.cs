// Stand-in for CryptoPro's command-line tool csptest, a host program no machine here has. It takes the
// arguments LabelPrint gives it, "-sfsign -sign -in FILE -out FILE -my THUMBPRINT [-base64] [-add]
// [-detached]", and signs the file (a CMS signature) with the certificate of that thumbprint from the
// user's store, Mono's here; it fails, as the tool does, when there is no such certificate or key.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;

namespace CspTest
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string input = null, output = null, thumbprint = null;
            bool base64 = false, addCertificate = false, detached = false, sign = false;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "-sfsign": break;
                    case "-sign": sign = true; break;
                    case "-in": input = args[++i]; break;
                    case "-out": output = args[++i]; break;
                    case "-my": thumbprint = args[++i]; break;
                    case "-base64": base64 = true; break;
                    case "-add": addCertificate = true; break;
                    case "-detached": detached = true; break;
                    default:
                        Console.Error.WriteLine("Unknown option: " + args[i]);
                        return 1;
                }
            }
            if (!sign || input == null || output == null || thumbprint == null)
            {
                Console.Error.WriteLine("Usage: csptest -sfsign -sign -in FILE -out FILE -my THUMBPRINT [-base64] [-add] [-detached]");
                return 1;
            }

            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false);
            if (found.Count == 0 || !found[0].HasPrivateKey)
            {
                Console.WriteLine("Сертификат не найден. [ErrorCode: 0x8009200b]");
                Console.WriteLine($"Нет сертификата {thumbprint} с закрытым ключом в хранилище My.");
                return 1;
            }

            try
            {
                SignedCms signedCms = new SignedCms(new ContentInfo(File.ReadAllBytes(input)), detached);
                signedCms.ComputeSignature(new CmsSigner(found[0]) { IncludeOption = addCertificate ? X509IncludeOption.EndCertOnly : X509IncludeOption.None });
                byte[] signature = signedCms.Encode();
                if (base64)
                {
                    File.WriteAllText(output, Convert.ToBase64String(signature, Base64FormattingOptions.InsertLineBreaks));
                }
                else
                {
                    File.WriteAllBytes(output, signature);
                }
            }
            catch (Exception ex) when (ex is CryptographicException || ex is IOException)
            {
                Console.WriteLine("Ошибка подписи: " + ex.Message);
                return 1;
            }
            Console.WriteLine("[ErrorCode: 0x00000000]");
            return 0;
        }
    }
}
