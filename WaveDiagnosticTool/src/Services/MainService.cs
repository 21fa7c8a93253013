/*
 * Runs the diagnostic back end as a hosted service and keeps its state in static fields shared
 * with the web pages. StartAsync loads or rebuilds the settings, then starts a background thread
 * that builds one FetchData per allowed connection and polls the clock about once a second to send
 * hourly alert mails and a weekly summary. Device reports enter through ReportData and are merged
 * into DeviceOfflineLog under lockObject; the mail loop and the pages read from that log.
 * UpdateAmountOfServers queries every configured system, refreshing the friendly-name list and the
 * server count that license checks compare against.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;
using SettingsEngine;
using ArrivalNetLogging;
using Wave_API_Communicator.Models;
using WaveCommunicator;
using WaveDiagnosticTool.Models;

namespace WaveDiagnosticTool.Services
{
    public class MainService : IHostedService
    {
        /// <summary>
        /// Latest settings read from the store; GetAllSettings replaces it and SaveSettings writes
        /// it back, so callers edit this object before saving.
        /// </summary>
        public static SettingsEngine.Settings.AllSettings allSettings;
        private static SettingsEngine.Settings settings;
        /// <summary>
        /// One entry per opened connection, created by the background thread, then grown by
        /// AddConnection and shrunk by RemoveConnection.
        /// </summary>
        private static List<FetchData> fetchData;
        /// <summary>
        /// Current problem devices with at most one entry per device Id, kept until that device
        /// reports Online or Removed.
        /// </summary>
        private static List<OfflineDevice> DeviceOfflineLog = new List<OfflineDevice>();
        /// <summary>
        /// Pairs each configured connection address with its system name; UpdateAmountOfServers
        /// replaces it whole.
        /// </summary>
        private static List<Server> serverList = new List<Server>();
        /// <summary>
        /// Guards DeviceOfflineLog and fetchData across reports, the mail loop and page actions.
        /// </summary>
        private static readonly object lockObject = new object();
        /// <summary>
        /// Distinct servers seen across all connections, the figure licenses are checked against;
        /// zero means it has not been counted yet.
        /// </summary>
        private static int amountOfServers = 0;
        /// <summary>
        /// Nothing is stopped here; the connection thread is a background thread and ends with the
        /// process.
        /// </summary>
        public async Task StopAsync(CancellationToken ct)
        {

        }

        public async Task StartAsync(CancellationToken ct)
        {
            Logger.LogMessage("[INFO] Starting service...");
            try
            {
                settings = new SettingsEngine.Settings(Startup.applicationName, false);
                //Check if diagnostics settings is empty, if so, create new settings.

                if (settings.GetAllSettings().Diagnostics == null)
                {
                    // A readable file without a Diagnostics section gets an empty one saved, so
                    // later code can read allSettings.Diagnostics directly.
                    allSettings = settings.GetAllSettings();
                    allSettings.Diagnostics = new Settings.Diagnostics();
                    settings.SaveSettings(allSettings);
                }

                Logger.LogMessage("[INFO] Settings read successfully");
            }
            catch (InvalidCastException ex)
            {
                Logger.LogMessage("[INFO] " + ex.Message + ", creating a new settings file");
                // On an InvalidCastException the settings are built again with the second argument
                // set to true, given a new Diagnostics section and saved; the InvalidDataException
                // case below does the same.
                settings = new SettingsEngine.Settings(Startup.applicationName, true);   
                allSettings = settings.GetAllSettings();
                allSettings.Diagnostics = new Settings.Diagnostics();
                settings.SaveSettings(allSettings);
            }
            catch (InvalidDataException ex)
            {
                Logger.LogMessage("[INFO] " + ex.Message + ", creating a new settings file");
                settings = new SettingsEngine.Settings(Startup.applicationName, true);
                allSettings = settings.GetAllSettings();
                allSettings.Diagnostics = new Settings.Diagnostics();
                settings.SaveSettings(allSettings);
            }


            // Re-read on every path so allSettings matches the stored settings before the
            // connection thread starts.
            allSettings = settings.GetAllSettings();

            // The connection loop never returns, so it runs on its own thread and StartAsync can
            // finish and let the host continue starting. It is a background thread, so it does not
            // keep the process running once the host has stopped.
            Thread serviceThread = new Thread(StartConnections);
            serviceThread.IsBackground = true;
            serviceThread.Start();
        }

        /// <summary>
        /// Reports the license count beside amountOfServers, the distinct-server count from the
        /// last finished refresh; 5 licenses and 3 servers read "valid for 5 connections, you are
        /// using 3".
        /// </summary>
        public static string GetLicenseStatus()
        {
            bool tempBool = settings.IsLicenseKeyValid(allSettings.Setting.LicenseKey, "");
            if (tempBool)
            {
                return $"License is valid for {settings.GetAmountOfLicenses(allSettings.Setting.LicenseKey)} connections, you are using {amountOfServers}";
            }
            else
            {
                return "License is not valid";
            }
        }

        public static string GetHWID()
        {
            return settings.GetHWID();
        }

        /// <summary>
        /// Hashing and checking go straight to the settings engine, which StartAsync must have
        /// created first, as settings is only set there.
        /// </summary>
        public static string HashPassword(string password)
        {
            return settings.HashPassword(password);
        }

        public static bool VerifyHash(string hashedPassword, string password)
        {
            return settings.VerifyHash(hashedPassword, password);
        }

        /// <summary>
        /// Assigns as well as returns, so the shared allSettings is replaced by a fresh read from
        /// the store.
        /// </summary>
        public static Settings.AllSettings GetAllSettings()
        {
            return allSettings = settings.GetAllSettings();
        }

        public static SettingsEngine.Settings GetSettings()
        {
            return settings;
        }

        /// <summary>
        /// Writes whatever allSettings holds now, so callers change that object before calling
        /// this.
        /// </summary>
        public static bool SaveSettings()
        {
            return settings.SaveSettings(allSettings);
        }

        /// <summary>
        /// Builds one display row per configured connection, naming it from serverList by matching
        /// the address; when several servers match, the last one wins, and names only appear once
        /// UpdateAmountOfServers has finished.
        /// </summary>
        public static List<Connection> GetDiagnosticConnections()
        {
            var connectionsReturnList = new List<Connection>();
            foreach (var connection in allSettings.Diagnostics.DiagnosticConnections)
            {
                var connectionReturn = new Connection();
                connectionReturn.Hostname = connection.WaveConnection;
                //Loop Connections in Serverlist and find friendlyname
                foreach (var server in serverList)
                {
                    if (server.SystemAddress == connection.WaveConnection)
                    {
                        connectionReturn.FriendlyName = server.Name;
                    }
                }
                connectionsReturnList.Add(connectionReturn);
            }
            //Sort alphabetically by FriendlyName
            connectionsReturnList.Sort((a, b) => string.Compare(a.FriendlyName, b.FriendlyName, StringComparison.OrdinalIgnoreCase));

            return connectionsReturnList;
        }

        /// <summary>
        /// Returns the live log itself rather than a copy, so callers see later reports in the same
        /// list.
        /// </summary>
        public static List<OfflineDevice> OfflineDevices()
        {
            return DeviceOfflineLog;
        }

        /// <summary>
        /// The whole batch is merged while lockObject is held, so the mail loop or a removal never
        /// sees half of it.
        /// </summary>
        public static void ReportData(List<OfflineDevice> OfflineDevicesList)
        {
            lock (lockObject)
            {
                foreach (var offlineDevice in OfflineDevicesList)
                {
                    AddOrUpdateItem(DeviceOfflineLog, offlineDevice);
                }
            }
        }

        /// <summary>
        /// Runs once on the background thread. When the distinct-server count exceeds the licenses,
        /// the number of fetch entries is the license count; otherwise it is the number of
        /// configured connections. For example, 3 licenses and 4 servers give three entries, built
        /// from the first three connections. After a two-minute wait it loops forever checking the
        /// clock.
        /// </summary>
        private async void StartConnections()
        {

            // Without a Diagnostics section there is nothing to connect to, so the thread ends at
            // once.
            if (allSettings.Diagnostics == null)
            {
                return;
            }

            //count servers in settings
            int amoutOfLicenses = settings.GetAmountOfLicenses(settings.GetAllSettings().Setting.LicenseKey);
            // This local hides the static field of the same name, so the cap below changes only
            // this method's count.
            int amountOfServers = await GetAmountOfServers();
            if (amountOfServers > amoutOfLicenses)
            {
                Logger.LogMessage($"[WARNING] The amount of diagnostic connections ({amountOfServers}) exceeds the amount of licenses ({amoutOfLicenses})");
                Logger.LogMessage($"[WARNING] Reducing the amount of diagnostic connections to the amount of licenses");
                amountOfServers = amoutOfLicenses;

            }
            else
            {
                Logger.LogMessage($"[INFO] Opening diagnostic connections to ({amountOfServers}) servers");
                amountOfServers = allSettings.Diagnostics.DiagnosticConnections.Count;
            }


            fetchData = new List<FetchData>(amountOfServers);

            for (int i = 0; i < amountOfServers; i++)
            {
                // Empty per-connection credentials fall back to the defaults;
                // UpdateAmountOfServers and AddConnection apply the same rule.
                string User = allSettings.Diagnostics.DiagnosticConnections[i].User;
                string Password = allSettings.Diagnostics.DiagnosticConnections[i].Password;

                // Check if diagnostic user and password is null or empty to set the default credentials if so
                if (String.IsNullOrEmpty(User))
                {
                    User = allSettings.Diagnostics.DefaultWaveUser;
                }
                if (String.IsNullOrEmpty(Password))
                {
                    Password = allSettings.Diagnostics.DefaultWavePassword;
                }



                fetchData.Add(new FetchData(
                allSettings.Diagnostics.DiagnosticConnections[i].WaveConnection,
                User,
                Password,
                allSettings.Diagnostics.Recordingstime
                ));
            }

            // The first sleep is two minutes. After that each tick sleeps 998 ms, just under a
            // second, so checks normally land in every clock second and the zero-second of each
            // hour is not stepped over.
            var checkinterval = 120000;
            while (true)
            {
                Thread.Sleep(checkinterval);
                checkinterval = 998;
                // The time is read once per tick so every condition below tests the same instant.
                var now = DateTime.Now;

                // This method is async void, so an exception that left it would end the process.
                try
                {
                    //Check at every whole hour
                    if (now.Minute == 0 && now.Second == 0)
                    {
                        await sendToMailList(false);
                    }

                    //Check for weekly summary mail every whole hour but only if the day of week matches
                    if (now.Hour == allSettings.Diagnostics.SummaryMailIntervalHour && now.Minute == 0 && now.Second == 0 && (int)now.DayOfWeek == allSettings.Diagnostics.SummaryMailIntervalDay)
                    {
                        // DayOfWeek counts Sunday as 0 through Saturday as 6. With
                        // SummaryMailIntervalDay 1 and SummaryMailIntervalHour 8 the summary goes
                        // out on Mondays at 08:00:00, in the same tick as that hour's alert mail,
                        // which is sent first.
                        await sendToMailList(true);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogMessage("[ERROR] Mail check failed: " + ex.Message);
                }

            }

        }

        /// <summary>
        /// Refuses only when the server count already exceeds the licenses, so equal counts pass: 5
        /// licenses and 5 servers allow the add. Empty credentials take the defaults, the new
        /// FetchData is appended under lockObject, and a server refresh is started without waiting
        /// for it.
        /// </summary>
        public static async Task<bool> AddConnection(
    string WaveConnection,
    string User,
    string Password,
    int Recordingstime)
        {

            // amount of licenses are limiting the amount of connections
            int amoutOfLicenses = settings.GetAmountOfLicenses(settings.GetAllSettings().Setting.LicenseKey);
            int amountOfServers = await GetAmountOfServers();
            if (amountOfServers > amoutOfLicenses)
            {
                Logger.LogMessage($"[WARNING] You have no more licenses left. Amount of licenses in total ({amoutOfLicenses})");
                return false;
            }

            Logger.LogMessage($"[INFO] Opening diagnostic connections to ({amountOfServers}) servers");
            amountOfServers = allSettings.Diagnostics.DiagnosticConnections.Count;


            // Check if diagnostic user and password is null or empty to set the default credentials if so
            if (string.IsNullOrEmpty(User))
            {
                User = allSettings.Diagnostics.DefaultWaveUser;
            }
            if (string.IsNullOrEmpty(Password))
            {
                Password = allSettings.Diagnostics.DefaultWavePassword;
            }

            lock (lockObject)
            {
                fetchData.Add(new FetchData(
                    WaveConnection,
                    User,
                    Password,
                    Recordingstime
                ));
            }
            // The refresh walks the connections stored in allSettings, not fetchData, so names and
            // counts change only for connections saved there.
            UpdateAmountOfServers();

            return true;

        }

        /// <summary>
        /// Matches the address by exact string comparison, and offline entries go where ServerId
        /// equals that address. Returns true even when nothing matched.
        /// </summary>
        public static async Task<bool> RemoveConnection(string WaveConnection)
        {

            // Cancels the running fetch first, then drops it from the list so it stops reporting.
            // Both lists are changed under lockObject, as reports and other pages change them too.
            lock (lockObject)
            {
                foreach (var data in fetchData)
                {
                    if (data.WaveConnection == WaveConnection)
                    {
                        data.cts.Cancel();
                    }
                }

                fetchData.RemoveAll(fetchData => fetchData.WaveConnection == WaveConnection);
                DeviceOfflineLog.RemoveAll(OfflineDevice => OfflineDevice.ServerId == WaveConnection);
            }

            Logger.LogMessage($"[INFO] Connection to server " + WaveConnection + " closed");
            UpdateAmountOfServers();
            return true;
        }

        /// <summary>
        /// Hourly mode mails only unreported devices older than AlertMailInterval hours; weekly
        /// mode mails the whole log. Each listed address gets its own message, and the result is
        /// true when at least one send succeeded.
        /// </summary>
        private async Task<bool> sendToMailList(bool weekly)
        {
            // get timestamp minus
            int mailinterval = -allSettings.Diagnostics.AlertMailInterval;
            bool hasBeenSent = false;
            // Copies taken under lockObject, as reports may change the log while the mails go out.
            List<OfflineDevice> allDevices;
            List<OfflineDevice> alertDevices;
            lock (lockObject)
            {
                allDevices = DeviceOfflineLog.ToList();
                // With AlertMailInterval 2 the cut-off is two hours before now, so a device first
                // logged 3 hours ago qualifies, while one logged 1 hour ago waits for a later
                // hour.
                alertDevices = DeviceOfflineLog.Where(d => !d.HasBeenReported).Where(e => e.DateTime < DateTime.Now.AddHours(mailinterval)).ToList();
            }

            // Send email:
            foreach (var mail in allSettings.Diagnostics.DiagnosticMailList)
            {

                var mailsender = new SendMail();

                if (weekly)
                {
                    // An empty log sends nothing for this address and leaves hasBeenSent
                    // unchanged.
                    if (allDevices.Count > 0)
                    {
                        var sendMail = await mailsender.Send(allDevices, mail.EmailAddress, allSettings.Diagnostics, "Weekly video system report", false);
                        hasBeenSent |= sendMail;
                        if (!sendMail)
                        {
                            Logger.LogMessage($"[WARNING] Email was not sent because of a failure");
                        }
                        else
                        {
                            Logger.LogMessage($"[INFO] Weekly Email sent to alert list");
                        }
                    }
                }
                else
                {
                    if (alertDevices.Count > 0)
                    {
                        var sendMail = await mailsender.Send(alertDevices, mail.EmailAddress, allSettings.Diagnostics, "Video system problem alert", false);
                        hasBeenSent |= sendMail;
                        if (!sendMail)
                        {
                            Logger.LogMessage($"[WARNING] Email was not sent because of a failure");
                        }
                        else
                        {
                            Logger.LogMessage($"[INFO] Warning Email sent to " + mail.EmailAddress);
                        }
                    }
                }

            }

            //Set all relevant devices to HasBeenReported = true

            if (hasBeenSent)
            {
                // Marked once any address got the mail. Once marked, an entry is not included in
                // hourly alerts again. It stays in the log until the device reports Online or Removed.
                foreach (var offlineDevice in alertDevices)
                {
                    // In weekly mode the devices marked are still the alert selection, not the
                    // whole log that was mailed.
                    Logger.LogMessage($"[WARNING] Device {offlineDevice.Name} - {offlineDevice.Id} in server {offlineDevice.ServerName} from system {offlineDevice.SystemName} has been {offlineDevice.Status} since {offlineDevice.DateTime}");

                    offlineDevice.HasBeenReported = true;
                }
            }

            return hasBeenSent;
        }

        /// <summary>
        /// Each address gets an empty table with Test set, which lets Send pass its empty-list
        /// check. Results are only logged, and the method returns true in every case.
        /// </summary>
        public static async Task<bool> SendTestMail()
        {
            // Send email:
            foreach (var mail in allSettings.Diagnostics.DiagnosticMailList)
            {
                var mailsender = new SendMail();
                var sendMail = await mailsender.Send([], mail.EmailAddress, allSettings.Diagnostics, "Test email from Wave Diagnostic Tool", true);

                if (sendMail)
                {
                    Logger.LogMessage("[INFO] Test mail to " + mail.EmailAddress + " was successful");
                }
                else
                {
                    Logger.LogMessage("[INFO] Test mail to " + mail.EmailAddress + " was not sent because of an error");
                }
            }

            return true;
        }

        /// <summary>
        /// Seeds the count from the number of configured connections while it is still zero, then
        /// starts a refresh without awaiting it. The value returned is read before that refresh has
        /// necessarily finished, so the distinct-server count shows up on a later call.
        /// </summary>
        private static async Task<int> GetAmountOfServers()
        {
            if (amountOfServers == 0)
            {
                amountOfServers = allSettings.Diagnostics.DiagnosticConnections.Count;
            }
            UpdateAmountOfServers();
            return amountOfServers;

        }

        public List<Server> GetServerList()
        {
            return serverList;
        }

        /// <summary>
        /// Asks each configured connection for its system name and device list, then counts
        /// distinct belongsToServer values across all of them; devices on servers A and B in one
        /// system and B and C in another give 3. With no Diagnostics section it returns 0 and
        /// leaves both fields as they were.
        /// </summary>
        private static async Task<int> UpdateAmountOfServers()
        {
            List<string> serverlist = new List<string>();
            // Filled apart and put in place at the end, so the web page never reads a list that is
            // still being filled.
            List<Server> newServerList = new List<Server>();

            if (allSettings.Diagnostics == null)
            {
                return 0;
            }

            foreach (var dc in allSettings.Diagnostics.DiagnosticConnections)
            {
                string User = dc.User;
                string Password = dc.Password;

                // Check if diagnostic user and password is null or empty to set the default credentials if so
                if (String.IsNullOrEmpty(User))
                {
                    User = allSettings.Diagnostics.DefaultWaveUser;
                }
                if (String.IsNullOrEmpty(Password))
                {
                    Password = allSettings.Diagnostics.DefaultWavePassword;
                }

                // Credentials follow the same default fallback as StartConnections.
                WaveEventHandler WaveConnection = new WaveEventHandler(dc.WaveConnection, User, Password, 10, "sync.wavevms.com");
                SystemInfo systemInfo = await WaveConnection.GetSystemInfoAsyncV2();

                Server tempServer = new Server
                {
                    Name = systemInfo.name,
                    SystemAddress = dc.WaveConnection
                };
                newServerList.Add(tempServer);

                var DeviceList = await WaveConnection.GetDevicesAsync();
                foreach (var device in DeviceList)
                {
                    // Each server is counted once, however many devices or connections report it.
                    if (!serverlist.Contains(device.belongsToServer))
                    {
                        serverlist.Add(device.belongsToServer);
                    }
                }

            }

            serverList = newServerList;
            amountOfServers = serverlist.Count;
            return serverlist.Count;


        }

        /// <summary>
        /// Finds a server by SystemAddress and sets its Amount, appending a new entry when none
        /// matches.
        /// </summary>
        private static void AddorUpdateServer(List<Server> serverList, string systemName, int amount)
        {
            int index = serverList.FindIndex(item => item.SystemAddress == systemName);

            if (index != -1)
            {
                serverList[index].Amount = amount;
            }
            else
            {
                serverList.Add(new Server { SystemAddress = systemName, Amount = amount });
            }
        }

        /// <summary>
        /// Runs under lockObject from ReportData. While the server count is above the licenses,
        /// each report is only logged and dropped. Otherwise, a device already logged is removed on
        /// Online or Removed and kept unchanged on any other status, so its first-logged time still
        /// drives the alert delay. An unknown device is added only for the four problem statuses
        /// below; any other status is ignored.
        /// </summary>
        private static void AddOrUpdateItem(List<OfflineDevice> deviceOfflineList, OfflineDevice offlineDevice)
        {
            if (amountOfServers > settings.GetAmountOfLicenses(allSettings.Setting.LicenseKey))
            {
                Logger.LogMessage("You need more licenses or decrease the amount of connections to monitor devices");
            }
            else
            {
                // Matching is by Id alone, which keeps the log to one entry per device.
                int index = deviceOfflineList.FindIndex(item => item.Id == offlineDevice.Id);

                if (index != -1)
                {
                    if (offlineDevice.Status == "Online")
                    {
                        Logger.LogMessage($"[INFO] Device {offlineDevice.Name} - {Wave_API_Communicator.Logic.Clean.Brackets(offlineDevice.Id)} in server {offlineDevice.ServerName} from System {offlineDevice.SystemName} is online with a recording schedule");
                        deviceOfflineList.RemoveAt(index);
                    }
                    if (offlineDevice.Status == "Removed")
                    {
                        deviceOfflineList.RemoveAt(index);
                    }
                }
                else
                {
                    if (offlineDevice.Status == "Offline")
                    {
                        Logger.LogMessage($"[WARNING] Device {offlineDevice.Name} - {Wave_API_Communicator.Logic.Clean.Brackets(offlineDevice.Id)} in server {offlineDevice.ServerName} from System {offlineDevice.SystemName} is offline");
                        deviceOfflineList.Add(offlineDevice);
                    }

                    if (offlineDevice.Status == "Recorded video missing")
                    {
                        int recordingstime = allSettings.Diagnostics.Recordingstime;
                        Logger.LogMessage($"[WARNING] Device {offlineDevice.Name} - ({Wave_API_Communicator.Logic.Clean.Brackets(offlineDevice.Id)}) in server {offlineDevice.ServerName} from System {offlineDevice.SystemName} has no recording for the last {recordingstime} hours");
                        deviceOfflineList.Add(offlineDevice);
                    }

                    if (offlineDevice.Status == "No recording schedule")
                    {
                        Logger.LogMessage($"[INFO] Device {offlineDevice.Name} - {Wave_API_Communicator.Logic.Clean.Brackets(offlineDevice.Id)} in server {offlineDevice.ServerName} from System {offlineDevice.SystemName} is currently not having a recording schedule");
                        deviceOfflineList.Add(offlineDevice);
                    }

                    if (offlineDevice.Status == "Switch over power")
                    {
                        Logger.LogMessage($"[WARNING] The PoE Switch in server {offlineDevice.ServerName} from System {offlineDevice.SystemName} is currently over power budget");
                        deviceOfflineList.Add(offlineDevice);
                    }
                }
            }
        }
    }
}
