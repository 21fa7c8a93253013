// Stand-in for a Wave video management server, for tries and tests where no real one can be had.
// It serves one Wave system described in a JSON data file, read again on each request, at
// https://<address>:7001 with a self-signed certificate made at start, and checks each request's
// digest auth parameter against the file's user and password.
// Start: dotnet run --project stubs/WaveServerStub -- <data file> [address]
using System.Collections.Concurrent;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

if (args.Length < 1)
{
    Console.WriteLine("Usage: WaveServerStub <data file> [address]");
    return 1;
}
string address = args.Length > 1 ? args[1] : "127.0.0.1";
var app = WaveServerStub.StubServer.Create(args[0], address);
Console.WriteLine($"Wave server stand-in serving {args[0]} on https://{address}:7001");
app.Run();
return 0;

namespace WaveServerStub
{
    public static class StubServer
    {
        public static WebApplication Create(string dataFile, string address)
        {
            var builder = WebApplication.CreateBuilder();
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Parse(address), 7001, l => l.UseHttps(MakeCertificate(address))));
            var app = builder.Build();
            var nonces = new ConcurrentDictionary<string, bool>();

            JsonObject Data() => JsonNode.Parse(File.ReadAllText(dataFile)).AsObject();
            IEnumerable<JsonObject> Devices(JsonObject data) => data["devices"].AsArray().Select(d => d.AsObject());
            JsonObject Capability(JsonObject device) => new JsonObject
            {
                ["key"] = "stub.analytics",
                ["value"] = new JsonObject { ["supportedEventTypeIds"] = device["capabilities"].DeepClone() }
            };
            // A device as both list calls give it, with its capabilities under key.
            JsonNode Device(JsonObject device, string key, JsonNode capabilities) => new JsonObject
            {
                ["id"] = (string)device["id"],
                ["name"] = (string)device["name"],
                ["deviceType"] = (string)device["deviceType"],
                ["belongsToServer"] = (string)device["server"],
                [key] = capabilities
            };

            app.MapGet("/api/getNonce", () =>
            {
                string nonce = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
                nonces[nonce] = true;
                return Results.Json(new { error = "0", reply = new { nonce, realm = Realm(Data()) } });
            });

            // Every other call needs auth = base64(user:nonce:MD5(MD5(user:realm:password):nonce:MD5("GET:"))).
            app.Use(async (context, next) =>
            {
                if (context.Request.Path != "/api/getNonce" && !Authorized(Data(), context.Request.Query["auth"], nonces))
                {
                    context.Response.StatusCode = 401;
                    return;
                }
                await next();
            });

            app.MapGet("/rest/v2/servers/{id}/info", (string id) =>
            {
                var data = Data();
                var servers = data["servers"].AsArray().Select(s => s.AsObject()).ToList();
                var server = id == "this" ? servers.FirstOrDefault() : servers.FirstOrDefault(s => (string)s["id"] == id);
                if (server == null)
                {
                    return Results.NotFound();
                }
                var info = (JsonObject)server.DeepClone();
                info["systemName"] = (string)data["systemName"];
                return Results.Json(info);
            });

            app.MapGet("/rest/v2/system/info", () => Results.Json(new { name = (string)Data()["systemName"] }));

            app.MapGet("/rest/v2/devices", () => Results.Json(new JsonArray(Devices(Data())
                .Select(d => Device(d, "parameters", new JsonObject { ["deviceAgentManifests"] = new JsonArray(Capability(d)) })).ToArray())));

            // The older call carries the manifests as one JSON text in addParams.
            app.MapGet("/ec2/getCamerasEx", () => Results.Json(new JsonArray(Devices(Data()).Select(d => Device(d, "addParams", new JsonArray(new JsonObject
            {
                ["name"] = "deviceAgentManifests",
                ["value"] = new JsonArray(Capability(d)).ToJsonString()
            }))).ToArray())));

            app.MapGet("/ec2/getStatusList", () => Results.Json(Devices(Data()).Select(d => new { id = (string)d["id"], status = (string)d["status"] })));

            // Periods that end at or after startTime (Unix ms); a durationMs of -1 is still recording.
            app.MapGet("/ec2/recordedTimePeriods", (string cameraId, long startTime) =>
            {
                long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                var device = Devices(Data()).FirstOrDefault(d => (string)d["id"] == cameraId);
                var chunks = device == null ? [] : device["chunks"].AsArray()
                    .Select(c => new { startTimeMs = now - (long)c["startMinutesAgo"] * 60000, durationMs = (long)c["durationMs"] })
                    .Where(c => c.durationMs == -1 || c.startTimeMs + c.durationMs >= startTime)
                    .ToList();
                return Results.Json(chunks);
            });

            app.MapGet("/api/wrnSwitch/status", () => Results.Json(new JsonObject
            {
                ["errorString"] = "",
                ["errorId"] = "0",
                ["reply"] = Data()["switch"].DeepClone()
            }));

            return app;
        }

        private static bool Authorized(JsonObject data, string auth, ConcurrentDictionary<string, bool> nonces)
        {
            try
            {
                string[] parts = Encoding.UTF8.GetString(Convert.FromBase64String(auth ?? "")).Split(':');
                if (parts.Length != 3 || !nonces.ContainsKey(parts[1]))
                {
                    return false;
                }
                string ha1 = Md5((string)data["user"] + ":" + Realm(data) + ":" + (string)data["password"]);
                return parts[0] == (string)data["user"] && parts[2] == Md5(ha1 + ":" + parts[1] + ":" + Md5("GET:"));
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private static string Realm(JsonObject data) => data["realm"]?.GetValue<string>() ?? "VMS";

        private static string Md5(string text) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text))).ToLowerInvariant();

        private static X509Certificate2 MakeCertificate(string address)
        {
            using var rsa = RSA.Create(2048);
            var request = new CertificateRequest("CN=" + address, rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var san = new SubjectAlternativeNameBuilder();
            san.AddIpAddress(IPAddress.Parse(address));
            request.CertificateExtensions.Add(san.Build());
            using var cert = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
            return X509CertificateLoader.LoadPkcs12(cert.Export(X509ContentType.Pfx), null);
        }
    }
}
