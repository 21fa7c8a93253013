using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Wave_API_Communicator.Logic;
using Wave_API_Communicator.Models;
using Wave_API_Communicator.Models.ServerInformation;

namespace WaveCommunicator
{
    /// <summary>
    /// Client of one Wave system at https://SystemAddress:7001. Every call asks the server for a
    /// nonce and signs the request with it. A failed call is reported through OnWaveLogMessage and
    /// gives null, an empty list or a switch block with errorString set.
    /// </summary>
    public class WaveEventHandler
    {
        public Func<string, Task> OnWaveLogMessage;

        private readonly string user;
        private readonly string password;
        private readonly HttpClient client;
        private static readonly JsonSerializerOptions jso = new JsonSerializerOptions
        {
            NumberHandling = JsonNumberHandling.AllowReadingFromString
        };

        public WaveEventHandler(string SystemAddress, string User, string Password, int TimeoutSeconds, string CloudHost)
        {
            user = User;
            password = Password;
            // Wave servers ship a self-signed certificate, so it is accepted as it is.
            HttpClientHandler handler = new HttpClientHandler
            {
                ServerCertificateCustomValidationCallback = HttpClientHandler.DangerousAcceptAnyServerCertificateValidator
            };
            client = new HttpClient(handler)
            {
                BaseAddress = new Uri($"https://{SystemAddress}:7001"),
                Timeout = TimeSpan.FromSeconds(TimeoutSeconds)
            };
        }

        /// <summary>
        /// id is "this" for the server answering, or a server's id.
        /// </summary>
        public Task<ServerInfo> GetServerInfoAsync(string id)
        {
            return GetAsync<ServerInfo>($"/rest/v2/servers/{Uri.EscapeDataString(id)}/info");
        }

        public Task<SystemInfo> GetSystemInfoAsyncV2()
        {
            return GetAsync<SystemInfo>("/rest/v2/system/info");
        }

        /// <summary>
        /// Lists the devices with their capabilities filled in. ec2 asks the older call, whose
        /// capabilities come in addParams; an id or serverId that is not empty keeps only the
        /// devices that match it.
        /// </summary>
        public async Task<List<WaveDevices>> GetDevicesAsync(string id = "", bool ec2 = false, string serverId = "")
        {
            List<WaveDevices> devices = await GetAsync<List<WaveDevices>>(ec2 ? "/ec2/getCamerasEx" : "/rest/v2/devices");
            devices = Extract.DeviceCapabilities(devices);
            return devices
                .Where(d => string.IsNullOrEmpty(id) || d.id == id)
                .Where(d => string.IsNullOrEmpty(serverId) || d.belongsToServer == serverId)
                .ToList();
        }

        public async Task<List<DeviceDiagnostic>> GetDeviceDiagnosticsAsync()
        {
            return await GetAsync<List<DeviceDiagnostic>>("/ec2/getStatusList") ?? new List<DeviceDiagnostic>();
        }

        /// <summary>
        /// The recorded periods of one camera from startUtc on.
        /// </summary>
        public async Task<List<RecordingChunk>> GetRecordingChunksListAsync(string deviceId, DateTime startUtc)
        {
            long startMs = new DateTimeOffset(DateTime.SpecifyKind(startUtc, DateTimeKind.Utc)).ToUnixTimeMilliseconds();
            return await GetAsync<List<RecordingChunk>>($"/ec2/recordedTimePeriods?cameraId={Uri.EscapeDataString(deviceId)}&startTime={startMs}")
                ?? new List<RecordingChunk>();
        }

        public async Task<WRNSwitchBlock> GetWRNSwitchStatusAsync()
        {
            return await GetAsync<WRNSwitchBlock>("/api/wrnSwitch/status")
                ?? new WRNSwitchBlock { errorString = "No switch status received" };
        }

        private async Task<T> GetAsync<T>(string path) where T : class
        {
            try
            {
                NonceRealm nonceRealm = await client.GetFromJsonAsync<NonceRealm>("/api/getNonce", jso);
                string auth = Digest.Calculate(nonceRealm, user, password);
                string url = path + (path.Contains('?') ? "&" : "?") + "auth=" + Uri.EscapeDataString(auth);
                return await client.GetFromJsonAsync<T>(url, jso);
            }
            catch (Exception ex)
            {
                if (OnWaveLogMessage != null)
                {
                    await OnWaveLogMessage($"[ERROR] Call {path.Split('?')[0]} to {client.BaseAddress} failed: {ex.Message}");
                }
                return null;
            }
        }
    }
}
