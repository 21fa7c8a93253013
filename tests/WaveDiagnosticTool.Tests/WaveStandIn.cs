using Microsoft.AspNetCore.Builder;
using WaveServerStub;

namespace WaveDiagnosticTool.Tests
{
    /// <summary>
    /// Starts the Wave server stand-in on 127.0.0.5:7001 with a copy of its example data, which a
    /// test may change; Reset puts the example back.
    /// </summary>
    public class WaveStandIn : IAsyncLifetime
    {
        public const string Address = "127.0.0.5";
        public const string User = "admin";
        public const string Password = "WaveStub1";
        public readonly string DataFile = Path.Combine(Path.GetTempPath(), $"wave-stand-in-{Guid.NewGuid()}.json");
        private WebApplication app;

        public async Task InitializeAsync()
        {
            Reset();
            app = StubServer.Create(DataFile, Address);
            await app.StartAsync();
        }

        public void Reset() => File.Copy("example-system.json", DataFile, true);

        public async Task DisposeAsync()
        {
            await app.StopAsync();
            File.Delete(DataFile);
        }
    }

    [CollectionDefinition("Wave stand-in")]
    public class WaveStandInCollection : ICollectionFixture<WaveStandIn>
    {
    }
}
