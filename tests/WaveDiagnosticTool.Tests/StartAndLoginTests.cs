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
            await TestApp.StartMainService("not json {");

            Assert.NotNull(MainService.allSettings.Diagnostics);
            Assert.True(MainService.VerifyHash(MainService.allSettings.Setting.LoginPassword, "admin"));
            Assert.Contains("\"Diagnostics\"", File.ReadAllText(TestApp.SettingsFile));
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
