using Wave_API_Communicator.Models;
using WaveCommunicator;

namespace WaveDiagnosticTool.Tests
{
    [Collection("Wave stand-in")]
    public class WaveEventHandlerTests
    {
        private readonly WaveStandIn standIn;

        public WaveEventHandlerTests(WaveStandIn standIn)
        {
            this.standIn = standIn;
        }

        [Fact]
        public async Task ReadsDevicesStatusRecordingsAndSwitchOfTheSystem()
        {
            var wave = new WaveEventHandler(WaveStandIn.Address, WaveStandIn.User, WaveStandIn.Password, 10, "sync.wavevms.com");

            Assert.Equal("Recorder 1", (await wave.GetServerInfoAsync("this")).name);
            Assert.Equal("Example Wave System", (await wave.GetSystemInfoAsyncV2()).name);
            // The device list is read with the ec2 flag off and on, and both must give the same
            // four devices.
            foreach (bool ec2 in new[] { false, true })
            {
                List<WaveDevices> devices = await wave.GetDevicesAsync("", ec2, "");
                Assert.Equal(4, devices.Count);
                Assert.Equal(["nx.base.Motion", "nx.base.LineCrossing"], devices.Single(d => d.name == "Entrance camera").cameraCapabilities);
            }
            Assert.Equal("Offline", (await wave.GetDeviceDiagnosticsAsync()).Single(d => d.id == "{ca000000-0000-4000-8000-000000000002}").status);
            var chunks = await wave.GetRecordingChunksListAsync("{ca000000-0000-4000-8000-000000000001}", DateTime.UtcNow.AddDays(-1));
            // A chunk with durationMs -1 is passed through rather than dropped.
            Assert.Contains(chunks, c => c.durationMs == -1);
            // A camera with no recordings yields an empty list, not null.
            Assert.Empty(await wave.GetRecordingChunksListAsync("{ca000000-0000-4000-8000-000000000003}", DateTime.UtcNow.AddDays(-1)));
            Assert.True((await wave.GetWRNSwitchStatusAsync()).reply.isInPoeOverBudgetMode);
        }

        [Fact]
        public async Task AWrongPasswordIsAFailedCall()
        {
            var wave = new WaveEventHandler(WaveStandIn.Address, WaveStandIn.User, "wrong", 10, "sync.wavevms.com");
            var messages = new List<string>();
            // Captures each log message the handler raises.
            wave.OnWaveLogMessage = async msg => messages.Add(msg);

            Assert.Null(await wave.GetServerInfoAsync("this"));
            Assert.Null(await wave.GetSystemInfoAsyncV2());
            Assert.Empty(await wave.GetDevicesAsync());
            Assert.Empty(await wave.GetDeviceDiagnosticsAsync());
            // The switch call gives an object with errorString set rather than null.
            Assert.NotEmpty((await wave.GetWRNSwitchStatusAsync()).errorString);
            Assert.Contains(messages, m => m.Contains("401"));
        }
    }
}
