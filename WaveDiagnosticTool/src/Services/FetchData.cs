/*
 * Monitors one Wave system in the background. It polls the system about every five minutes and
 * turns what it finds into OfflineDevice status entries, which it passes to
 * MainService.ReportData. The constructor builds a WaveEventHandler and starts CheckDevices on the
 * thread pool, and cancelling cts ends that loop. Each run fetches the server info, device
 * diagnostics and device list, then joins diagnostics to devices by id. Cameras are checked for
 * recent footage through UpdateCameraRecordingInfo, and extra entries are added for devices gone
 * since the previous run and for the switch's PoE budget. Recording times are cached per camera
 * across runs, and GetLastRecordingChunk asks the server only when a cache entry is missing or
 * stale.
 */
using System;
using System.Buffers.Text;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using WaveCommunicator;
using WaveDiagnosticTool.Models;
using WaveDiagnosticTool.Models.Device;
using Wave_API_Communicator.Models.ServerInformation;
using Wave_API_Communicator.Models;
using ArrivalNetLogging;

namespace WaveDiagnosticTool.Services
{
    /// <summary>
    /// Each instance owns its own polling loop, cancellation token and recording cache for one
    /// system address.
    /// </summary>
    public class FetchData
    {
        /// <summary>
        /// Cancelling this stops CheckDevices at its next token check. A wait already in progress
        /// is not interrupted, so stopping can take up to five minutes.
        /// </summary>
        public CancellationTokenSource cts = new CancellationTokenSource();
        /// <summary>
        /// Negative offset in minutes from now, used as the age limit for recorded video.
        /// </summary>
        int recordingsThreshold;
        /// <summary>
        /// Per-camera cache of the latest recording time, keyed by CameraID and only used from the
        /// single CheckDevices loop.
        /// </summary>
        List<RecordingInfo> cameraRecordingInfo = new List<RecordingInfo>();
        /// <summary>
        /// Set to the system address passed to the constructor.
        /// </summary>
        public string WaveConnection = string.Empty;

        public FetchData(string SystemAddress, string User, string Password, int Recordingsthreshold = 24)
        {
            // The same handler instance is used for every request the polling loop makes.
            WaveEventHandler waveEventHandler = new WaveEventHandler(SystemAddress, User, Password, 12, "sync.wavevms.com");
            WaveConnection = SystemAddress;
            // Forwards the handler's log messages to the shared Logger.
            waveEventHandler.OnWaveLogMessage = async msg =>
            {
                Logger.LogMessage(msg);
            };

            // Hours become negative minutes: with the default 24 this is 0 - 1440 = -1440, meaning
            // 24 hours back.
            recordingsThreshold = 0 - (Recordingsthreshold * 60);

            // Polling starts as soon as the object is built. The task is not kept, so cts is the
            // only way to stop it. No exception is caught in the loop, so one thrown by any call
            // ends it without the stop messages.
            Task.Run(() => CheckDevices(waveEventHandler, SystemAddress, cts.Token));
        }

        private async Task CheckDevices(WaveEventHandler waveEventHandler, string SystemAddress, CancellationToken cancellationToken)
        {
            Random rnd = new Random();
            // The first wait is random, between 1 and 59,999 ms, which spreads out the first polls
            // of instances created together. Every later wait is fixed at 300,000 ms, five
            // minutes.
            int sleepms = rnd.Next(1, 60000);
            // Device list from the previous run that received devices, used to detect removed
            // devices. It is empty on the first run, so nothing is reported as removed then.
            List<WaveDevices> deviceList = new List<WaveDevices>();
            while (!cancellationToken.IsCancellationRequested)
            {
                // Blocking sleep on a thread-pool thread, so a cancellation is only seen after it
                // returns.
                Thread.Sleep(sleepms);
                sleepms = 300000;

                // Checked again because cancellation may have arrived during the sleep.
                if (!cancellationToken.IsCancellationRequested)
                {
                    List<OfflineDevice> temporaryDevicesOfflineList = new List<OfflineDevice>();
                    var serverinfo = await waveEventHandler.GetServerInfoAsync("this");
                    Logger.LogMessage($"[DEBUG] Serverinfo from {serverinfo?.name} fetched");
                    if (serverinfo == null || serverinfo.version == null) //If server info is null, system is probably offline
                    {
                        // This single entry is all that is reported for an unreachable system. Its
                        // devices get no entries this run and deviceList is left unchanged.
                        temporaryDevicesOfflineList.Add(new OfflineDevice
                        {
                            DateTime = DateTime.Now,
                            ServerId = SystemAddress,
                            ServerName = SystemAddress,
                            SystemName = SystemAddress,
                            Id = SystemAddress,
                            Name = SystemAddress,
                            Status = "Offline"
                        });

                        MainService.ReportData(temporaryDevicesOfflineList);
                    }
                    else //if server info is not null, system is online and we do further checks on the system
                    {
                        // This Online entry is reported only if the device list below comes back
                        // non-empty. Otherwise the whole list is dropped.
                        temporaryDevicesOfflineList.Add(new OfflineDevice
                        {
                            DateTime = DateTime.Now,
                            ServerId = SystemAddress,
                            ServerName = string.Empty,
                            SystemName = SystemAddress,
                            Id = SystemAddress,
                            Name = string.Empty,
                            Status = "Online"
                        });

                        // The server answering at SystemAddress, whose switch is asked below.
                        ServerInfo thisServer = serverinfo;
                        Logger.LogMessage($"[DEBUG] Requesting device diagnostic info from server {serverinfo.systemName}");
                        // Diagnostics give each device's status, while the device list gives its
                        // name, type and owning server. The two are joined by id below.
                        List<DeviceDiagnostic> devicesDiagnostics = await waveEventHandler.GetDeviceDiagnosticsAsync();
                        List<WaveDevices> wd = await waveEventHandler.GetDevicesAsync("", false, "");
                        // With no devices, nothing is reported this run and deviceList keeps the
                        // previous contents. An empty reply is therefore not treated as every
                        // device being removed.
                        if (wd == null || wd.Count == 0)
                        {
                            Logger.LogMessage($"[WARNING] No devices received from {serverinfo.systemName}");
                        }
                        else
                        {
                            Logger.LogMessage($"[DEBUG] {wd.Count} devices fetched, now grabbing diagnostic data");
                            // Each diagnostic is compared with every device. Only the statuses
                            // Offline, Online and Recording produce entries; any other status is
                            // skipped.
                            foreach (DeviceDiagnostic device in devicesDiagnostics)
                            {
                                if (wd != null)
                                {
                                    // Reset for each diagnostic, so a server lookup is made for
                                    // the first matching device of every diagnostic.
                                    string belongsToServer = string.Empty;
                                    foreach (WaveDevices wdd in wd)
                                    {
                                        if (wdd.id == device.id & device.status == "Offline")
                                        {
                                            OfflineDevice offlineDevice = new OfflineDevice();
                                            // This replaces serverinfo itself, so any later entry
                                            // that does no lookup uses whichever server info was
                                            // fetched most recently. A server that does not answer
                                            // keeps the info fetched before it.
                                            if (belongsToServer != wdd.belongsToServer)
                                            {
                                                serverinfo = await waveEventHandler.GetServerInfoAsync(wdd.belongsToServer) ?? serverinfo;
                                                belongsToServer = wdd.belongsToServer;
                                            }
                                            offlineDevice.DateTime = DateTime.Now;
                                            offlineDevice.ServerId = SystemAddress;
                                            offlineDevice.ServerName = serverinfo.name;
                                            // The site name is preferred, and the server name is
                                            // used when the site name is null or empty.
                                            offlineDevice.SystemName = string.IsNullOrEmpty(serverinfo.siteName) ? serverinfo.name : serverinfo.siteName;
                                            offlineDevice.Id = device.id;
                                            offlineDevice.Name = wdd.name;
                                            offlineDevice.Status = "Offline";
                                            temporaryDevicesOfflineList.Add(offlineDevice);
                                        }

                                        else if (wdd.id == device.id & device.status == "Online")
                                        {
                                            OfflineDevice offlineDevice = new OfflineDevice();
                                            if (belongsToServer != wdd.belongsToServer)
                                            {
                                                serverinfo = await waveEventHandler.GetServerInfoAsync(wdd.belongsToServer) ?? serverinfo;
                                                belongsToServer = wdd.belongsToServer;
                                            }
                                            offlineDevice.DateTime = DateTime.Now;
                                            offlineDevice.ServerId = SystemAddress;
                                            offlineDevice.ServerName = serverinfo.name;
                                            offlineDevice.SystemName = string.IsNullOrEmpty(serverinfo.siteName) ? serverinfo.name : serverinfo.siteName;
                                            offlineDevice.Id = device.id;
                                            offlineDevice.Name = wdd.name;
                                            offlineDevice.Status = "No recording schedule";
                                            // Devices other than cameras end as Online. Cameras
                                            // end as Recording or Recorded video missing,
                                            // depending on their latest recording time.
                                            if (wdd.deviceType != "Camera")
                                            {
                                                offlineDevice.Status = "Online";

                                            }

                                            if (wdd.deviceType == "Camera")
                                            {
                                                // The result may be a cached time returned without
                                                // asking the server.
                                                DateTime lastRecording = await UpdateCameraRecordingInfo(wdd, waveEventHandler);
                                                // Recording counts as missing when it is older than
                                                // the threshold, 24 hours by default. The entry's
                                                // DateTime then carries the last recording time
                                                // instead of now.
                                                // The device's server was looked up above.
                                                if (lastRecording < DateTime.Now.AddMinutes(recordingsThreshold))
                                                {
                                                    offlineDevice.Status = "Recorded video missing";
                                                    offlineDevice.DateTime = lastRecording;
                                                }
                                                else
                                                {
                                                    offlineDevice.Status = "Recording";
                                                }

                                            }



                                            temporaryDevicesOfflineList.Add(offlineDevice);
                                        }

                                        else if (wdd.id == device.id & device.status == "Recording")
                                        {
                                            // A Recording diagnostic is reported as Online unless
                                            // its footage is too old. The server lookup happens
                                            // only in that case, so otherwise the names come from
                                            // whichever server info was fetched last.
                                            OfflineDevice offlineDevice = new OfflineDevice();
                                            offlineDevice.DateTime = DateTime.Now;
                                            offlineDevice.ServerId = SystemAddress;
                                            offlineDevice.ServerName = serverinfo.name;
                                            offlineDevice.SystemName = string.IsNullOrEmpty(serverinfo.siteName) ? serverinfo.name : serverinfo.siteName;
                                            offlineDevice.Id = device.id;
                                            offlineDevice.Name = wdd.name;
                                            offlineDevice.Status = "Online";

                                            if (wdd.deviceType == "Camera")
                                            {
                                                DateTime lastRecording = await UpdateCameraRecordingInfo(wdd, waveEventHandler);
                                                // Example with the default -1440: a last recording
                                                // 30 hours ago is earlier than 24 hours ago, so the
                                                // entry becomes Recorded video missing, dated 30
                                                // hours back. A recording from 2 hours ago leaves it
                                                // Online.
                                                if (lastRecording < DateTime.Now.AddMinutes(recordingsThreshold))
                                                {
                                                    if (belongsToServer != wdd.belongsToServer)
                                                    {
                                                        serverinfo = await waveEventHandler.GetServerInfoAsync(wdd.belongsToServer) ?? serverinfo;
                                                        belongsToServer = wdd.belongsToServer;
                                                    }

                                                    offlineDevice.ServerId = SystemAddress;
                                                    offlineDevice.ServerName = serverinfo.name;
                                                    offlineDevice.SystemName = string.IsNullOrEmpty(serverinfo.siteName) ? serverinfo.name : serverinfo.siteName;
                                                    offlineDevice.Status = "Recorded video missing";
                                                    offlineDevice.DateTime = lastRecording;
                                                }
                                            }

                                            temporaryDevicesOfflineList.Add(offlineDevice);
                                        }
                                    }

                                }
                            }

                            // Devices present in the previous run's list but absent from this one,
                            // compared by id.
                            var removedDevices = deviceList
                                .Where(obj1 => !wd.Any(obj2 => obj2.id == obj1.id)).ToList();
                            foreach (WaveDevices device in removedDevices)
                            {
                                OfflineDevice offlineDevice = new OfflineDevice();
                                offlineDevice.DateTime = DateTime.Now;
                                offlineDevice.ServerId = SystemAddress;
                                // The server name comes from the last fetched server info, not
                                // from the removed device's own server.
                                offlineDevice.ServerName = serverinfo.name;
                                offlineDevice.Id = device.id;
                                offlineDevice.Status = "Removed";
                                temporaryDevicesOfflineList.Add(offlineDevice);
                            }

                            // An entry is added every run under the id of the answering server +
                            // "switch". A null reply is reported as Online.
                            var wrnSwitch = await waveEventHandler.GetWRNSwitchStatusAsync();

                            // Uses thisServer rather than serverinfo, because serverinfo may have
                            // been replaced by a lookup of another server above.
                            if (wrnSwitch.reply != null && wrnSwitch.reply.isInPoeOverBudgetMode)
                            {
                                temporaryDevicesOfflineList.Add(new OfflineDevice  
                                {
                                    DateTime = DateTime.Now,
                                    ServerId = SystemAddress,
                                    ServerName = thisServer.name,
                                    Id = thisServer.id + "switch",
                                    Status = "Switch over power",
                                }             
                                );
                            }
                            else
                            {
                                temporaryDevicesOfflineList.Add(new OfflineDevice
                                {
                                    DateTime = DateTime.Now,
                                    ServerId = SystemAddress,
                                    ServerName = thisServer.name,
                                    Id = thisServer.id + "switch",
                                    Status = "Online",
                                }
                                );
                            }
                            

                            // All entries for one run are reported together in a single call.
                            MainService.ReportData(temporaryDevicesOfflineList);
                            // Snapshot kept for the next run's removal check.
                            deviceList = wd.ToList();
                            // serverinfo may by now hold the last looked-up server, so the name
                            // logged can differ from the polled system.
                            string systemName = string.IsNullOrEmpty(serverinfo.siteName) ? serverinfo.name : serverinfo.siteName;
                            Logger.LogMessage($"[DEBUG] All done, waiting 5 minutes for next run on system {systemName}");
                        }
                    }
                }
            }
            // Reached only after cancellation ends the loop.
            Logger.LogMessage($"[DEBUG] Timer from {SystemAddress} stopped");
            Logger.LogMessage($"[DEBUG] Cancellation: {cancellationToken.IsCancellationRequested}");
        }

        /// <summary>
        /// Counts the distinct belongsToServer values, so devices on servers A, A and B give 2. A
        /// null or empty list gives 0. Nothing is awaited, so the method completes synchronously.
        /// </summary>
        private static async Task<int> GetNumberOfWaveServersAsync(List<WaveDevices> waveDevices)
        {
            List<string> numbers = new List<string>();
            if (waveDevices != null)
            {
                if (waveDevices.Count > 0)
                {
                    foreach (var wd in waveDevices)
                    {
                        if (!numbers.Contains(wd.belongsToServer))
                        {
                            numbers.Add(wd.belongsToServer);
                        }
                    }
                }
            }

            return numbers.Count;
        }

        /// <summary>
        /// Returns a camera's latest recording time. It queries the server only for new cameras or
        /// stale cache entries and stores the result.
        /// </summary>
        private async Task<DateTime> UpdateCameraRecordingInfo(WaveDevices device, WaveEventHandler waveEventHandler)
        {
            // Try to find the item to update
            var itemToUpdate = cameraRecordingInfo.FirstOrDefault(item => item.CameraID == device.id);
            DateTime LatestRecordingDateTime = DateTime.Now.AddMinutes(recordingsThreshold * 60);
            // If the item exists, update it. Otherwise, add a new item to the list
            if (itemToUpdate != null)
            {
                // The limit is the threshold less an hour: with the default 24 that is -1380
                // minutes, so a cached value older than 23 hours triggers a new query. Otherwise
                // the cached time is returned as is.
                if (itemToUpdate.LatestRecording < DateTime.Now.AddMinutes(recordingsThreshold + 60))
                {
                    // If the fresh result is older than the cached value, the server is asked once
                    // more. The second answer is stored even if it is still older.
                    LatestRecordingDateTime = await GetLastRecordingChunk(device, waveEventHandler);
                    if (LatestRecordingDateTime < itemToUpdate.LatestRecording)
                    {
                        LatestRecordingDateTime = await GetLastRecordingChunk(device, waveEventHandler);
                    }
                    Logger.LogMessage($"[DEBUG] Updated device {device.name} with last recorded video to {LatestRecordingDateTime} former value was {itemToUpdate.LatestRecording}");
                    itemToUpdate.LatestRecording = LatestRecordingDateTime;
                }
                else
                {
                    // A cached time within the last 23 hours (by default) is returned without a
                    // server call. A camera that has stopped recording is therefore noticed only
                    // after its cached time ages past that limit.
                    LatestRecordingDateTime = itemToUpdate.LatestRecording;

                }


            }
            else
            {
                // First time this camera is seen: always query the server and cache the result.
                LatestRecordingDateTime = await GetLastRecordingChunk(device, waveEventHandler);
                cameraRecordingInfo.Add(new RecordingInfo { CameraID = device.id, LatestRecording = LatestRecordingDateTime });
                Logger.LogMessage($"[INFO] Added new device {device.name} with last recorded video to {LatestRecordingDateTime}");

            }
            return LatestRecordingDateTime;
        }

        /// <summary>
        /// Returns the start time of the newest recording chunk in local time, or now if that chunk
        /// is still open.
        /// </summary>
        private async Task<DateTime> GetLastRecordingChunk(WaveDevices device, WaveEventHandler waveEventHandler)
        {
            // Fallback when no chunks exist is threshold × 60 minutes back. With the default -1440
            // that is -86400 minutes, or 60 days, which lies far below the 24-hour limit, so the
            // camera counts as missing video.
            DateTime LatestRecordingDateTime = DateTime.UtcNow.AddMinutes(recordingsThreshold * 60);
            // The chunk search starts from the same point, 60 days back by default.
            var chunks = await waveEventHandler.GetRecordingChunksListAsync(device.id, DateTime.UtcNow.AddMinutes(recordingsThreshold * 60));
            if (chunks.Count > 0)
            {
                // The newest chunk is the one with the largest start time, and its start, not its
                // end, becomes the result.
                var item = chunks.OrderByDescending(obj => obj.startTimeMs).FirstOrDefault();
                LatestRecordingDateTime = DateTimeOffset.FromUnixTimeMilliseconds(item.startTimeMs).LocalDateTime;
                // A duration of -1 or 0 is treated as a recording still in progress, so the result
                // is set to now.
                if (item.durationMs == -1 | item.durationMs == 0)
                {
                    Logger.LogMessage($"[DEBUG] Device {device.name} with last recorded video to {LatestRecordingDateTime} has ongoing recording, setting it to {DateTime.Now}");
                    LatestRecordingDateTime = DateTime.Now;
                }

            }
            return LatestRecordingDateTime;

        }
    }

}
