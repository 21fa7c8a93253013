using Bunit;
using Microsoft.Extensions.DependencyInjection;
using WaveDiagnosticTool.Services;

namespace WaveDiagnosticTool.Tests
{
    /// <summary>
    /// Starts MainService as the host does, on a settings file of the tests' own, and builds a
    /// bUnit context with the app's services. Tests that use MainService's shared state run in the
    /// "Wave stand-in" collection, one after another.
    /// </summary>
    public static class TestApp
    {
        public static string SettingsFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), Startup.applicationName, "settings.json");

        /// <summary>
        /// contents null starts on no file at all, as a first start does.
        /// </summary>
        public static async Task StartMainService(string contents = null)
        {
            Startup.applicationName = "WaveDiagnosticTool.Tests";
            MainService.allSettings = null;
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            File.Delete(SettingsFile);
            if (contents != null)
            {
                File.WriteAllText(SettingsFile, contents);
            }
            await new MainService().StartAsync(CancellationToken.None);
            // StartConnections sets up its list of connections on its own thread.
            await Task.Delay(500);
        }

        public static BunitContext Context()
        {
            var ctx = new BunitContext();
            ctx.JSInterop.Mode = JSRuntimeMode.Loose;
            Startup.ConfigureServices(ctx.Services);
            return ctx;
        }

        public static BunitContext LoggedIn()
        {
            var ctx = Context();
            ctx.Services.GetRequiredService<Data.LoginState>().SetLogin(true, "admin", "admin");
            return ctx;
        }
    }
}
