/*
 * Covers start-up and login: a settings file that can't be parsed is replaced on start, the built
 * program exits on SIGTERM, and the login layout opens the settings page only for user admin with
 * the stored password. The stop test runs WaveDiagnosticTool.dll as its own process with a
 * temporary config folder, which it deletes afterwards.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using WaveDiagnosticTool.Data;
using WaveDiagnosticTool.Services;

namespace WaveDiagnosticTool.Tests
{
    [Collection("Wave stand-in")]
    public class StartAndLoginTests
    {
        [Fact]
        public async Task StartReplacesASettingsFileThatCantBeRead()
        {
            // Starts on a file that is not valid JSON.
            await TestApp.StartMainService("not json {");

            Assert.NotNull(MainService.allSettings.Diagnostics);
            // The replacement settings hold the password "admin" as a hash.
            Assert.True(MainService.VerifyHash(MainService.allSettings.Setting.LoginPassword, "admin"));
            Assert.Contains("\"Diagnostics\"", File.ReadAllText(TestApp.SettingsFile));
        }

        [Fact]
        public async Task TheProgramEndsWhenItIsAskedToStop()
        {
            string config = Path.Combine(Path.GetTempPath(), "wave-stop-" + Guid.NewGuid());
            Directory.CreateDirectory(Path.Combine(config, "WaveDiagnosticTool"));
            // Binding port 0 yields a free port, which is released so the program can listen on
            // it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            File.WriteAllText(Path.Combine(config, "WaveDiagnosticTool", "settings.json"), "{\"Setting\":{\"WebPort\":\"" + port + "\"}}");
            var start = new ProcessStartInfo("dotnet", "WaveDiagnosticTool.dll") { WorkingDirectory = AppContext.BaseDirectory, RedirectStandardOutput = true };
            // On Linux .NET reads the application data folder from XDG_CONFIG_HOME, so the program
            // finds the settings file written above.
            start.Environment["XDG_CONFIG_HOME"] = config;
            using var program = Process.Start(start);
            try
            {
                string line;
                // Reads output until the host's started line; null means the output ended first,
                // which fails the next assert.
                while ((line = await program.StandardOutput.ReadLineAsync()) != null && !line.Contains("Application started"))
                {
                }
                Assert.NotNull(line);

                // Sends SIGTERM; the program must then exit within 20 seconds.
                Process.Start("kill", "-TERM " + program.Id).WaitForExit();
                Assert.True(program.WaitForExit(20000));
            }
            finally
            {
                // Kills the process and its children in any case, so none is left after a failed
                // assert.
                program.Kill(true);
                Directory.Delete(config, true);
            }
        }

        [Theory]
        [InlineData("admin", "admin", "")]
        [InlineData("admin", "wrong", "Wrong password")]
        [InlineData("bob", "admin", "Wrong username")]
        public async Task LoginOpensSettingsOnlyForAdminWithTheStoredPassword(string user, string password, string status)
        {
            await TestApp.StartMainService();
            using var ctx = TestApp.Context();
            var layout = ctx.Render<Shared.LoginLayout>();
            Assert.Contains("Login is not secure", layout.Markup);

            layout.Find("input[name=Username]").Change(user);
            layout.Find("input[name=Password]").Change(password);
            layout.Find("button[type=submit]").Click();

            // An empty expected status marks the one case that logs in.
            bool opened = status == "";
            Assert.Equal(opened, ctx.Services.GetRequiredService<LoginState>().IsLoggedIn);
            Assert.Equal(opened, ctx.Services.GetRequiredService<NavigationManager>().Uri.EndsWith("/settings"));
            if (!opened)
            {
                Assert.Contains(status, layout.Markup);
            }
        }
    }
}
