// Stands in for the speech detection web service that Quasator.ASASpeechAnalyzer polls (GET /SpeechDetection/WebApiAvailable
// and GET /SpeechDetection/Results on https://localhost:5000): it answers with the results given to it on standard input
// and never with results of its own.
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace SpeechService
{
    /// <summary>
    /// `SpeechService [port]` (5000 by default) listens for HTTPS on the loopback addresses with a new self-signed
    /// certificate for localhost, which it writes as speech-service.pem beside itself and names on its first line: a
    /// client trusts it with SSL_CERT_FILE set to that file. WebApiAvailable answers true; Results answers a JSON array
    /// holding the last result given, or nothing before the first. Each line of standard input is a recognised
    /// utterance: it becomes that result, stamped with the time it was given (Unix milliseconds).
    /// </summary>
    public static class Program
    {
        private static volatile string s_results = "[]";

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5000;
            X509Certificate2 certificate = CreateCertificate();
            string pem = Path.Combine(AppContext.BaseDirectory, "speech-service.pem");
            File.WriteAllText(pem, certificate.ExportCertificatePem());
            Console.WriteLine("Certificate: " + pem);

            foreach (IPAddress address in new[] { IPAddress.Loopback, IPAddress.IPv6Loopback })
            {
                var listener = new TcpListener(address, port);
                listener.Start();
                Task.Run(() => Accept(listener, certificate));
            }
            Console.WriteLine("Listening on https://localhost:" + port);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var result = new { Timestamp = (double)DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), Confidence = 1f, SpeakerID = "", Filename = "", Text = line };
                s_results = JsonSerializer.Serialize(new[] { result });
                Console.WriteLine("Result: " + s_results);
            }
        }

        private static X509Certificate2 CreateCertificate()
        {
            using RSA key = RSA.Create(2048);
            var request = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var names = new SubjectAlternativeNameBuilder();
            names.AddDnsName("localhost");
            names.AddIpAddress(IPAddress.Loopback);
            names.AddIpAddress(IPAddress.IPv6Loopback);
            request.CertificateExtensions.Add(names.Build());
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
            using X509Certificate2 certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
            return X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
        }

        private static async Task Accept(TcpListener listener, X509Certificate2 certificate)
        {
            while (true)
            {
                TcpClient client = await listener.AcceptTcpClientAsync();
                _ = Task.Run(() => Answer(client, certificate));
            }
        }

        /// <summary>
        /// Answers one request and closes the connection.
        /// </summary>
        private static async Task Answer(TcpClient client, X509Certificate2 certificate)
        {
            using (client)
            using (var tls = new SslStream(client.GetStream()))
            {
                try
                {
                    await tls.AuthenticateAsServerAsync(certificate);
                    var reader = new StreamReader(tls, Encoding.ASCII, false, 1024, true);
                    string[] request = (await reader.ReadLineAsync() ?? "").Split(' ');
                    while (!string.IsNullOrEmpty(await reader.ReadLineAsync()))
                    {
                    }
                    string path = request.Length > 1 ? request[1] : "";
                    string body = path == "/SpeechDetection/WebApiAvailable" ? "true" : path == "/SpeechDetection/Results" ? s_results : null;
                    byte[] content = Encoding.UTF8.GetBytes(body ?? "");
                    string head = (body != null ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Type: application/json\r\nContent-Length: "
                        + content.Length + "\r\nConnection: close\r\n\r\n";
                    await tls.WriteAsync(Encoding.ASCII.GetBytes(head));
                    await tls.WriteAsync(content);
                }
                catch (Exception e) when (e is IOException || e is System.Security.Authentication.AuthenticationException)
                {
                }
            }
        }
    }
}
