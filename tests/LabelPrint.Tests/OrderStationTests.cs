/*
 * Runs the connection, order and code-taking code against a local marking server started from
 * data.json, using a fresh self-signed certificate in the current user's My store. The
 * MarkingSystem fixture picks a free port, starts the server, makes the certificate with openssl
 * and imports it with certmgr, retrying until the store pairs the key with it. On disposal it
 * removes that certificate and stops the server. Each test connects anew with that thumbprint
 * before checking tokens, certificate choice, orders, code taking or product cards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using DataLibrary;
using SelleRio;
using SelleRio.Common;
using SelleRio.UI;
using SelleRio.UI.Models;
using Xunit;

namespace LabelPrint.Tests
{
    /// <summary>
    /// The marking system's stand-in on a free loopback port, and a certificate made for the run in
    /// the user's store.
    /// </summary>
    public class MarkingSystem : IDisposable
    {
        public readonly MarkingServer.Server server;
        public readonly string host;
        public readonly string thumbprint;
        /// <summary>
        /// Working folder in which openssl and certmgr make and read the key, certificate and pfx
        /// files.
        /// </summary>
        public readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public MarkingSystem()
        {
            // Port 0 lets the system pick a free port; the listener is stopped so the server can
            // bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            server = new MarkingServer.Server(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
            host = "http://127.0.0.1:" + port;

            Directory.CreateDirectory(folder);
            // Mono's store pairs no key with a certificate whose private key holds a number shorter than its full
            // length, one key in some twenty: such a certificate is taken out and another made
            do
            {
                run("openssl", "req -x509 -newkey rsa:2048 -nodes -days 2 -utf8 -subj /CN=LabelPrintTest -keyout key.pem -out cert.pem");
                run("openssl", "x509 -in cert.pem -outform DER -out cert.cer");
                // The pfx holds the key under the password "test", which the -importKey line gives
                // back with -p.
                run("openssl", "pkcs12 -export -in cert.pem -inkey key.pem -out cert.pfx -passout pass:test -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1");
                run("certmgr", "-add -c My cert.cer");
                run("certmgr", "-importKey -c -p test My cert.pfx");
                // The thumbprint is read from the DER file, which is the same certificate that was
                // put into the store.
                thumbprint = new X509Certificate2(Path.Combine(folder, "cert.cer")).Thumbprint;
            }
            while (!removeUnlessKeyed(thumbprint));
        }

        /// <summary>
        /// Returns whether the certificate with this thumbprint has its private key in the store.
        /// If not, the certificate is removed so the loop above makes a new one. Find(...)[0]
        /// requires the certificate to be in the store.
        /// </summary>
        private static bool removeUnlessKeyed(string thumbprint)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            X509Certificate2 made = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false)[0];
            bool keyed = made.HasPrivateKey;
            if (!keyed)
            {
                store.Remove(made);
            }
            store.Close();
            return keyed;
        }

        private void run(string program, string arguments)
        {
            var start = new ProcessStartInfo(program, arguments) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process process = Process.Start(start))
            {
                // Standard error is drained asynchronously while standard output is read, so
                // neither full pipe can stall the tool and WaitForExit.
                process.StandardError.ReadToEndAsync();
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
        }

        /// <summary>
        /// Adds only a certificate, with no private key, whose CN and file names come from name; it
        /// stays in the store until the caller removes it.
        /// </summary>
        public X509Certificate2 AddCertificate(string name)
        {
            run("openssl", $"req -x509 -newkey rsa:1024 -nodes -days 2 -subj /CN={name} -keyout {name}.key -out {name}.pem");
            run("openssl", $"x509 -in {name}.pem -outform DER -out {name}.cer");
            run("certmgr", $"-add -c My {name}.cer");
            return new X509Certificate2(Path.Combine(folder, name + ".cer"));
        }

        /// <summary>
        /// Points both Host and Markirovka.Host at the local server, with fixed OMS and connection
        /// IDs. It returns what ApiHelper.ConnectionWithCryptoPro makes of these settings, using
        /// the test output folder as its base directory.
        /// </summary>
        public SettingsConnectionOMS Connect(string certificateThumbprint)
        {
            var oms = new SettingsConnectionOMS() { Host = host, OMSID = "a3f1c5e2-7b44-4d2a-9c61-0f5e8d2b7a10", ConnectionID = "5c9e0d7a-21b3-4f68-8e4d-93a1b6c2f047", CertificateThumbprint = certificateThumbprint };
            oms.Markirovka.Host = host;
            return ApiHelper.ConnectionWithCryptoPro(oms, AppDomain.CurrentDomain.BaseDirectory);
        }

        public void Dispose()
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            // Only the certificate made in the constructor is removed here; tests remove the ones
            // they add with AddCertificate.
            store.Remove(new X509Certificate2(Path.Combine(folder, "cert.cer")));
            store.Close();
            server.Dispose();
        }
    }

    /// <summary>
    /// xUnit makes one MarkingSystem for all tests of this class and passes it to each test's
    /// constructor.
    /// </summary>
    public class OrderStationTests : IClassFixture<MarkingSystem>
    {
        private const string order = "1b8e4f2a-6c3d-4e91-a7b5-2d9f0c8e6a41";
        private const string gtin = "04601234567893";
        private readonly MarkingSystem marking;
        private readonly SettingsConnectionOMS oms;

        public OrderStationTests(MarkingSystem marking)
        {
            this.marking = marking;
            oms = marking.Connect(marking.thumbprint);
        }

        [Fact]
        public void SignedAuthDataGivesBothTokensAndAMissingCertificateTheToolsError()
        {
            Assert.Null(oms.ISMP.Error);
            Assert.Null(oms.Markirovka.Error);
            Assert.NotNull(oms.ISMP.Token);
            Assert.NotNull(oms.Markirovka.Token);
            Assert.Null(ApiHelper.Ping(oms.Host, oms.OMSID, oms.ISMP.Token, oms.TypeMarking));
            // The ISMP token passes Ping, which returns null, while the Markirovka token is
            // refused with the server's message.
            Assert.Equal("Токен клиента (clientToken) недействителен", ApiHelper.Ping(oms.Host, oms.OMSID, oms.Markirovka.Token, oms.TypeMarking));

            SettingsConnectionOMS refused = marking.Connect("0000000000000000000000000000000000000000");

            Assert.Null(refused.ISMP.Token);
            Assert.Null(refused.Markirovka.Token);
            Assert.StartsWith("Сертификат не найден.", refused.Markirovka.Error);
        }

        [Fact]
        public void EachCertificateChosenGivesItsOwnThumbprint()
        {
            X509Certificate2[] added = { marking.AddCertificate("LabelPrintTest2"), marking.AddCertificate("LabelPrintTest3") };
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            try
            {
                // Certificates whose subject contains "CN=" are the ones the form's combo box is
                // expected to list, in store order.
                string[] inStore = store.Certificates.Cast<X509Certificate2>().Where(it => it.Subject.Contains("CN=")).Select(it => it.Thumbprint).ToArray();
                using (var form = new FormSetupOMS(oms))
                {
                    var combo = (ComboBox)form.Controls["CertificateComboBox"];
                    Assert.Equal(inStore.Length, combo.Items.Count);
                    // Selecting each index in turn must set form.oms.CertificateThumbprint to the
                    // thumbprint at that place.
                    Assert.Equal(inStore, inStore.Select((thumbprint, i) => { combo.SelectedIndex = i; return form.oms.CertificateThumbprint; }));
                }
            }
            finally
            {
                // The two added certificates are removed even when an assertion fails.
                foreach (X509Certificate2 certificate in added)
                {
                    store.Remove(certificate);
                }
                store.Close();
            }
        }

        [Fact]
        public void OrdersComeOneRowPerBufferWithItsStatus()
        {
            var answer = ApiHelper.GetOrders(oms);
            // Builds one row per buffer of every order from the buffer's status, its order's
            // creation time and its order's product group.
            var rows = answer.OrderInfos.SelectMany(item => item.Buffers.Select(buffer =>
                new OrderUserData(ApiHelper.GetBufferStatusFromOrder(oms, buffer.OrderId, buffer.GTIN), item.CreatedTimestamp, item.ProductGroupType))).ToList();

            // data.json holds orders with three buffers in all.
            Assert.Equal(3, rows.Count);
            OrderUserData row = rows.Single(it => it.OrderId == "7d2c9a61-0e5f-4b38-b9d4-6f1a3e8c2b57");
            Assert.Equal(gtin, row.GTIN);
            Assert.Equal(10, row.TotalQuantity);
            Assert.Equal("shoes", row.Group);
            Assert.Equal(oms.OMSID, row.OmsId);
            Assert.Equal(new DateTime(2025, 12, 11, 8, 0, 0, DateTimeKind.Utc), row.DateTimeOrdered.ToUniversalTime());
        }

        [Fact]
        public void CodesTakenLowerTheAvailableCountUntilTooManyAreRefused()
        {
            // The count is read first, so the test holds whatever number of codes earlier tests
            // have already taken.
            int available = ApiHelper.GetBufferStatusFromOrder(oms, order, gtin).AvailableCodes;

            ApiCI first = ApiHelper.getCIFromOrder(oms, order, gtin, 5, null);
            // The second request passes the first one's BlockId and gets a new block back.
            ApiCI second = ApiHelper.getCIFromOrder(oms, order, gtin, 3, first.BlockId);

            Assert.Equal(5, first.Codes.Count);
            Assert.Equal(3, second.Codes.Count);
            Assert.False(string.IsNullOrEmpty(first.BlockId));
            Assert.NotEqual(first.BlockId, second.BlockId);
            Assert.Equal(8, first.Codes.Concat(second.Codes).Distinct().Count());
            Assert.Equal(available - 8, ApiHelper.GetBufferStatusFromOrder(oms, order, gtin).AvailableCodes);
            var codes = first.Codes.Select((code, i) => new DataForDataMatrix(code, i + 1)).ToArray();
            Assert.Equal("0104601234567893", codes[0].Data01CS);
            Assert.Equal(codes[0].Data01CSData21, VvodInOborot.generateCSV(codes, "7700000000").Split('\n')[4].Trim().TrimEnd(','));

            // Asking for the starting count now exceeds what is left by 8, so the server refuses,
            // and Utils.GetServerMessage reads its message from the WebException.
            var refused = Assert.Throws<WebException>(() => ApiHelper.getCIFromOrder(oms, order, gtin, available, null));
            Assert.Equal($"Запрошено {available} кодов, доступно {available - 8}", Utils.GetServerMessage(refused));
        }

        [Fact]
        public void CardGivesTheProductNameOfAKnownCodeAndAnErrorForAnUnknownOne()
        {
            ApiHelper.ProductCard known = ApiHelper.GetProductCard(new List<string> { "0104601234567893215Abc\"d,e" }, oms.Markirovka);
            ApiHelper.ProductCard unknown = ApiHelper.GetProductCard(new List<string> { "0104600000000000215Abc" }, oms.Markirovka);

            Assert.Null(known.errorMessageN);
            Assert.Equal("Кроссовки мужские беговые", known.cisInfo.productName);
            // An unknown code gives no product name, only an errorMessageN naming that code.
            Assert.Equal("Код идентификации 0104600000000000215Abc не найден", unknown.errorMessageN);
        }
    }
}
