using System.Reflection;
using System.Text.Json.Nodes;
using ArrivalNetLogging;
using Bunit;
using WaveDiagnosticTool.Models;
using WaveDiagnosticTool.Models.Device;
using WaveDiagnosticTool.Services;

namespace WaveDiagnosticTool.Tests
{
    /// <summary>
    /// Connections, monitoring, the problem list, alert mails and the log. The licence check
    /// refuses every key, so these tests work where the code lets a first connection through:
    /// while no server has been counted.
    /// </summary>
    [Collection("Wave stand-in")]
    public class MonitoringTests
    {
        /// <summary>
        /// The collection fixture; its data file is edited by ARunReportsTheSystemsProblems and
        /// restored there with Reset.
        /// </summary>
        private readonly WaveStandIn standIn;

        public MonitoringTests(WaveStandIn standIn)
        {
            this.standIn = standIn;
        }

        /// <summary>
        /// Builds a problem-list entry for ServerId "test", dated hoursAgo hours before now;
        /// hoursAgo 5 gives an entry the hourly alert test expects to be mailed, while 1 gives one
        /// it expects to be held back. Name equals Id, so lookups by either find it.
        /// </summary>
        private static OfflineDevice Entry(string id, string status, double hoursAgo = 0, bool reported = false)
        {
            return new OfflineDevice { Id = id, Name = id, Status = status, ServerId = "test", DateTime = DateTime.Now.AddHours(-hoursAgo), HasBeenReported = reported };
        }

        [Fact]
        public async Task AConnectionIsAddedAndDeletedWithItsEntries()
        {
            await TestApp.StartMainService();
            using var ctx = TestApp.LoggedIn();
            var page = ctx.Render<Pages.EditConnections>();

            // Fills the address, user and password fields, found by their generated input names.
            page.Find("input[name=Textbox0]").Change(WaveStandIn.Address);
            page.Find("input[name=Textbox2]").Change(WaveStandIn.User);
            page.Find("input[name=Password0]").Change(WaveStandIn.Password);
            page.FindAll("button").Single(b => b.TextContent.Contains("Save")).Click();
            Assert.Contains("Connection saved", page.Markup);
            Assert.Contains(WaveStandIn.Address, page.Find(".rz-data-row").TextContent);
            // Saving adds the connection to the settings as well as to the grid.
            Assert.Single(MainService.GetAllSettings().Diagnostics.DiagnosticConnections);
            // An entry whose ServerId is the connection's address; deleting the connection must
            // also drop it from the problem list, as the last assert checks.
            MainService.ReportData([new OfflineDevice { Id = "cam-of-the-connection", ServerId = WaveStandIn.Address, Status = "Offline" }]);

            // Clicking a cell selects the row that the Delete button then acts on.
            page.Find(".rz-data-row td").Click();
            page.FindAll("button").Single(b => b.TextContent.Contains("Delete")).Click();
            Assert.Contains("Connection deleted", page.Markup);
            Assert.Empty(page.FindAll(".rz-data-row"));
            Assert.Empty(MainService.GetAllSettings().Diagnostics.DiagnosticConnections);
            Assert.DoesNotContain(MainService.OfflineDevices(), d => d.Id == "cam-of-the-connection");
        }

        [Fact]
        public async Task ARunReportsTheSystemsProblems()
        {
            await TestApp.StartMainService();
            // A camera on a recorder that does not answer, then one on a second recorder, last.
            var data = JsonNode.Parse(File.ReadAllText(standIn.DataFile));
            // Adds a second server so that Yard camera's server exists, while Gate camera's server
            // id is left out of the list.
            data["servers"].AsArray().Add(new JsonObject { ["id"] = "{5e7e0000-0000-4000-8000-000000000002}", ["name"] = "Recorder 2", ["version"] = "5.1.3" });
            foreach (var (name, server) in new[] { ("Gate camera", "{5e7e0000-0000-4000-8000-000000000009}"), ("Yard camera", "{5e7e0000-0000-4000-8000-000000000002}") })
            {
                data["devices"].AsArray().Add(new JsonObject { ["id"] = name, ["name"] = name, ["deviceType"] = "Camera", ["server"] = server, ["status"] = "Offline", ["capabilities"] = new JsonArray() });
            }
            File.WriteAllText(standIn.DataFile, data.ToJsonString());
            // Constructing FetchData is all that starts its work here; the test never calls a
            // start method and only cancels it through cts at the end.
            var fetch = new FetchData(WaveStandIn.Address, WaveStandIn.User, WaveStandIn.Password, 24);
            // The entrance camera records now, but its cached time is 30 hours old: it is asked again.
            var cache = (List<RecordingInfo>)typeof(FetchData).GetField("cameraRecordingInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fetch);
            cache.Add(new RecordingInfo { CameraID = "{ca000000-0000-4000-8000-000000000001}", LatestRecording = DateTime.Now.AddHours(-30) });
            try
            {
                // Waits for the switch entry, at most 90 seconds in 500 ms steps; the asserts then
                // read the list whether it appeared or the deadline passed, and a missing key
                // throws.
                var deadline = DateTime.Now.AddSeconds(90);
                // ToList takes a copy before Any, so the query runs over a snapshot while the
                // fetch keeps changing the list.
                while (!MainService.OfflineDevices().ToList().Any(d => d.Id.EndsWith("switch")) && DateTime.Now < deadline)
                {
                    await Task.Delay(500);
                }
                // Keyed by Name, or by Id when Name is null; the switch entry has no name and is
                // keyed by the server id followed by "switch".
                var entries = MainService.OfflineDevices().ToList().Where(d => d.ServerId == WaveStandIn.Address).ToDictionary(d => d.Name ?? d.Id, d => d.Status);
                Assert.Equal("Offline", entries["Parking camera"]);
                Assert.Equal("Recorded video missing", entries["Warehouse camera"]);
                Assert.Equal(("Offline", "Offline"), (entries["Gate camera"], entries["Yard camera"]));
                Assert.Equal("Switch over power", entries["{5e7e0000-0000-4000-8000-000000000001}switch"]);
                // Five entries: the four cameras above plus the switch; Entrance camera, whose
                // cached time was too old, is not among them.
                Assert.Equal(5, entries.Count);
            }
            finally
            {
                fetch.cts.Cancel();
                standIn.Reset();
            }
        }

        [Fact]
        public async Task ReportsAddProblemsAndOnlyOnlineOrRemovedTakeThemOff()
        {
            await TestApp.StartMainService();
            // Kept so the test can check that the same object stays in the list.
            var first = Entry("rule-cam", "Offline", hoursAgo: 5);
            // The first report adds every status except Online and Removed.
            MainService.ReportData([first, Entry("rule-a", "No recording schedule"), Entry("rule-b", "Recorded video missing"), Entry("rule-c", "Switch over power"), Entry("rule-d", "Online"), Entry("rule-e", "Removed")]);
            // Recording and Offline are neither Online nor Removed, so nothing leaves the list,
            // and rule-cam keeps the first entry object rather than the newly reported one.
            MainService.ReportData([Entry("rule-cam", "Recording"), Entry("rule-a", "Offline")]);
            Assert.Same(first, MainService.OfflineDevices().Single(d => d.Id == "rule-cam"));
            Assert.Equal(["rule-a", "rule-b", "rule-c", "rule-cam"], MainService.OfflineDevices().Select(d => d.Id).Where(id => id.StartsWith("rule-")).Order());

            // Online and Removed are the statuses that take entries off.
            MainService.ReportData([Entry("rule-cam", "Online"), Entry("rule-a", "Removed"), Entry("rule-b", "Online"), Entry("rule-c", "Online")]);
            Assert.DoesNotContain(MainService.OfflineDevices(), d => d.Id.StartsWith("rule-"));
        }

        [Fact]
        public async Task HourlyAlertSendsOldUnreportedProblemsAndWeeklySummarySendsAll()
        {
            // Disposing at the end cancels the test server.
            using var smtp = new SmtpTestServer();
            await TestApp.StartMainService();
            // The settings are changed in memory only; no save follows.
            var diagnostics = MainService.allSettings.Diagnostics;
            (diagnostics.MailServer, diagnostics.MailServerPort, diagnostics.MailServerUser) = ("localhost", smtp.Port, "diag@example.com");
            diagnostics.DiagnosticMailList.Add(new SettingsEngine.Settings.DiagnosticMailList { EmailAddress = "ops@example.com" });
            // The server refuses the last address; the mail to the first still counts as sent.
            diagnostics.DiagnosticMailList.Add(new SettingsEngine.Settings.DiagnosticMailList { EmailAddress = SmtpTestServer.Refused });
            // Empties the shared problem list so only the three entries below can be mailed.
            MainService.OfflineDevices().Clear();
            MainService.ReportData([Entry("old-cam", "Offline", hoursAgo: 5), Entry("new-cam", "Offline", hoursAgo: 1), Entry("told-cam", "Offline", hoursAgo: 5, reported: true)]);
            // sendToMailList is private and per instance; true selects the weekly summary, as the
            // subjects checked below show.
            var send = typeof(MainService).GetMethod("sendToMailList", BindingFlags.NonPublic | BindingFlags.Instance);

            // First hourly run: old-cam is five hours old and unreported, so it is sent and marked
            // reported; new-cam at one hour and the already reported told-cam stay out.
            Assert.True(await (Task<bool>)send.Invoke(new MainService(), [false]));
            Assert.True(MainService.OfflineDevices().Single(d => d.Id == "old-cam").HasBeenReported);
            Assert.False(MainService.OfflineDevices().Single(d => d.Id == "new-cam").HasBeenReported);
            // A second hourly run finds nothing left to send and returns false.
            Assert.False(await (Task<bool>)send.Invoke(new MainService(), [false]));
            // The weekly run sends every entry, reported or not.
            Assert.True(await (Task<bool>)send.Invoke(new MainService(), [true]));

            var mails = smtp.Mails.ToList();
            // Two mails: the empty hourly run sent none and the refused address added none.
            Assert.Equal(2, mails.Count);
            Assert.Contains("Subject: Video system problem alert", mails[0]);
            // Names are matched between '>' and '<', as the content of a table cell.
            Assert.Equal((true, false, false), (mails[0].Contains(">old-cam<"), mails[0].Contains(">new-cam<"), mails[0].Contains(">told-cam<")));
            Assert.Contains("Subject: Weekly video system report", mails[1]);
            Assert.True(mails[1].Contains(">old-cam<") && mails[1].Contains(">new-cam<") && mails[1].Contains(">told-cam<"));
        }

        [Fact]
        public async Task TheLogPageShowsALineAsItIsLogged()
        {
            await TestApp.StartMainService();
            using var ctx = TestApp.LoggedIn();
            var page = ctx.Render<Pages.Log>();

            // Logged after the page rendered; WaitForAssertion retries until the open page shows
            // the line.
            Logger.LogMessage("[INFO] A line for the log page");
            page.WaitForAssertion(() => Assert.Contains("A line for the log page", page.Markup));

            // A context that is not logged in renders the page without the line.
            using var visitor = TestApp.Context();
            Assert.DoesNotContain("A line for the log page", visitor.Render<Pages.Log>().Markup);
        }

        [Fact]
        public async Task ClosedPagesStopTheirRefresh()
        {
            await TestApp.StartMainService();
            // No using: the context is disposed explicitly below, before the checks.
            var ctx = TestApp.LoggedIn();
            // Renders both pages and takes their private timers by reflection while the pages are
            // live.
            var timer = (Timer)typeof(Pages.DeviceListComponent).GetField("_timer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ctx.Render<Pages.DeviceList>().Instance);
            var periodicTimer = (PeriodicTimer)typeof(Pages.EditConnectionsComponent).GetField("_periodicTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ctx.Render<Pages.EditConnections>().Instance);

            await ctx.DisposeAsync();
            // Timer.Change returns false once the timer has been disposed, showing the DeviceList
            // refresh stopped.
            Assert.False(timer.Change(Timeout.Infinite, Timeout.Infinite));
            // The page's loop may still be ending its own wait, and a PeriodicTimer takes one wait at a time.
            bool ticked = true;
            // Up to 50 tries 100 ms apart, about five seconds, for the timer to accept a new wait.
            for (int tries = 0; tries < 50; tries++)
            {
                try { ticked = await periodicTimer.WaitForNextTickAsync(); break; }
                catch (InvalidOperationException) { await Task.Delay(100); }
            }
            // WaitForNextTickAsync returns false once the PeriodicTimer has been disposed.
            Assert.False(ticked);
        }
    }
}
