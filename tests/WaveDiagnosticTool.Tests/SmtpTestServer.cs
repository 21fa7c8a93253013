using System.Buffers;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using SmtpServer;
using SmtpServer.Protocol;
using SmtpServer.Storage;

namespace WaveDiagnosticTool.Tests
{
    /// <summary>
    /// An SMTP server on localhost that offers STARTTLS with a self-signed certificate, and keeps
    /// each mail it receives as text. The certificate is trusted when the test assembly loads,
    /// before any TLS check reads the trusted roots, in place of the one of the run before.
    /// </summary>
    public sealed class SmtpTestServer : IDisposable
    {
        /// <summary>
        /// The server takes no mail for this address.
        /// </summary>
        public const string Refused = "refused@example.com";
        public readonly int Port;
        public readonly ConcurrentQueue<string> Mails = new ConcurrentQueue<string>();
        private static X509Certificate2 certificate;
        private readonly CancellationTokenSource cts = new CancellationTokenSource();

        public SmtpTestServer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var options = new SmtpServerOptionsBuilder().ServerName("localhost")
                .Endpoint(e => e.Endpoint(new IPEndPoint(IPAddress.Loopback, Port)).Certificate(certificate)).Build();
            var services = new SmtpServer.ComponentModel.ServiceProvider();
            services.Add(new Store(Mails));
            _ = new SmtpServer.SmtpServer(options, services).StartAsync(cts.Token);
        }

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void TrustCertificate()
        {
            using var rsa = RSA.Create(2048);
            var request = new CertificateRequest("CN=Wave Diagnostic Tool test " + Guid.NewGuid(), rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var san = new SubjectAlternativeNameBuilder();
            san.AddDnsName("localhost");
            request.CertificateExtensions.Add(san.Build());
            using var cert = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
            certificate = X509CertificateLoader.LoadPkcs12(cert.Export(X509ContentType.Pfx), null);
            using var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.RemoveRange(store.Certificates.Find(X509FindType.FindBySubjectName, "Wave Diagnostic Tool test", false));
            store.Add(X509CertificateLoader.LoadCertificate(certificate.RawData));
        }

        public void Dispose()
        {
            cts.Cancel();
        }

        // Kept apart from the server: the session disposes a message store that is disposable.
        private sealed class Store(ConcurrentQueue<string> mails) : MessageStore
        {
            public override Task<SmtpResponse> SaveAsync(ISessionContext context, IMessageTransaction transaction, ReadOnlySequence<byte> buffer, CancellationToken cancellationToken)
            {
                if (transaction.To.Any(to => to.User + "@" + to.Host == Refused))
                {
                    return Task.FromResult(SmtpResponse.MailboxUnavailable);
                }
                // Undoes the quoted-printable transfer encoding of the body.
                string text = Encoding.UTF8.GetString(buffer.ToArray()).Replace("=\r\n", "");
                mails.Enqueue(Regex.Replace(text, "=([0-9A-F]{2})", m => ((char)Convert.ToByte(m.Groups[1].Value, 16)).ToString()));
                return Task.FromResult(SmtpResponse.Ok);
            }
        }
    }
}
