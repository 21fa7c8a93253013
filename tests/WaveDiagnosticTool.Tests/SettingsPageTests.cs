/*
 * Drives the settings page through bUnit on a logged-in context after a fresh MainService start,
 * and checks what Save writes, what it refuses, how a file without its Diagnostics section is
 * edited, the test mail, and the mail list editing. Saved values are read back through a new
 * SettingsEngine.Settings on the application name TestApp sets, so the check goes through the file
 * rather than the page's own objects. Inputs are found by their generated names.
 */
using AngleSharp.Dom;
using Bunit;
using WaveDiagnosticTool.Services;

namespace WaveDiagnosticTool.Tests
{
    [Collection("Wave stand-in")]
    public class SettingsPageTests
    {
        /// <summary>
        /// Returns the context as well, so each caller disposes it with using.
        /// </summary>
        private static async Task<(BunitContext, IRenderedComponent<Pages.Settings>)> OpenSettings()
        {
            await TestApp.StartMainService();
            var ctx = TestApp.LoggedIn();
            return (ctx, ctx.Render<Pages.Settings>());
        }

        private static IElement Button(IRenderedComponent<Pages.Settings> page, string text)
        {
            // Compares the text span exactly, so "Add" or "Save" can't also match a longer label;
            // Single throws on none or several.
            return page.FindAll("button").Single(b => b.QuerySelector(".rz-button-text")?.TextContent == text);
        }

        [Fact]
        public async Task SaveStoresEveryFieldAndRefusesAnEmptyWebPasswordOrAPortThatIsNoNumber()
        {
            var (ctx, page) = await OpenSettings();
            using var _ = ctx;
            page.Find("input[name=TxbConnectionUserName]").Change("camuser");
            page.Find("input[name=TxbConnectionPassword]").Change("campass");
            page.Find("input[name=Numeric0]").Change("5");
            page.Find("input[name=Numeric1]").Change("48");
            page.Find("input[name=TxbLicenseText]").Change("KEY-1");
            page.Find("input[name=Textbox0]").Change("8181");
            page.Find("input[name=Textbox1]").Change("smtp.local");
            page.Find("input[name=Textbox3]").Change("2525");
            page.Find("input[name=Textbox2]").Change("diag@example.com");
            page.Find("input[name=Password2]").Change("smtppw");
            // Day and report time are set on the component directly rather than through inputs.
            page.Instance.SelectedDayValue = 3;
            // 18:00 today, which is saved as hour 18.
            page.Instance.reportTime = DateTime.Today.AddHours(18);
            page.Find("input[name=Textbox4]").Change("ops@example.com");
            Button(page, "Add").Click();

            // An empty application password must block the whole save.
            page.Find("input[name=Password0]").Change("");
            // File text before any save, to show the refused saves write nothing.
            string before = File.ReadAllText(TestApp.SettingsFile);
            Button(page, "Save").Click();
            Assert.Contains("Application password can't be empty", page.Markup);
            Assert.Equal(before, File.ReadAllText(TestApp.SettingsFile));

            page.Find("input[name=Password0]").Change("newpass");
            // "25x" does not parse as a number, so this save is refused too.
            page.Find("input[name=Textbox3]").Change("25x");
            Button(page, "Save").Click();
            Assert.Contains("SMTP port must be a number", page.Markup);
            Assert.Equal(before, File.ReadAllText(TestApp.SettingsFile));

            page.Find("input[name=Textbox3]").Change("2525");
            Button(page, "Save").Click();
            var saved = new SettingsEngine.Settings(Startup.applicationName, false).GetAllSettings();
            Assert.Equal(("KEY-1", "8181"), (saved.Setting.LicenseKey, saved.Setting.WebPort));
            // The stored password is a hash, so it is checked with VerifyHash rather than
            // compared.
            Assert.True(MainService.VerifyHash(saved.Setting.LoginPassword, "newpass"));
            var d = saved.Diagnostics;
            // Numeric0 and Numeric1 come back as AlertMailInterval 5 and Recordingstime 48; day 3
            // and hour 18 as the summary schedule.
            Assert.Equal(("camuser", "campass", 5, 48, 3, 18), (d.DefaultWaveUser, d.DefaultWavePassword, d.AlertMailInterval, d.Recordingstime, d.SummaryMailIntervalDay, d.SummaryMailIntervalHour));
            Assert.Equal(("smtp.local", 2525, "diag@example.com", "smtppw"), (d.MailServer, d.MailServerPort, d.MailServerUser, d.MailServerPassword));
            Assert.Equal(["ops@example.com"], d.DiagnosticMailList.Select(m => m.EmailAddress));
        }

        [Fact]
        public async Task SettingsReadWithoutADiagnosticsSectionCanBeEditedAndSaved()
        {
            await TestApp.StartMainService();
            // Renames the section key so the reload finds no Diagnostics section.
            File.WriteAllText(TestApp.SettingsFile, File.ReadAllText(TestApp.SettingsFile).Replace("\"Diagnostics\"", "\"Unused\""));
            // Reloads the altered file into MainService before the page reads the settings.
            MainService.GetAllSettings();
            using var ctx = TestApp.LoggedIn();
            var page = ctx.Render<Pages.Settings>();

            page.Find("input[name=TxbConnectionUserName]").Change("camuser");
            page.Find("input[name=Textbox3]").Change("2525");
            Button(page, "Save").Click();
            var saved = new SettingsEngine.Settings(Startup.applicationName, false).GetAllSettings().Diagnostics;
            // Both values come back, so the missing section stopped neither the edit nor the save.
            Assert.Equal(("camuser", 2525), (saved.DefaultWaveUser, saved.MailServerPort));
        }

        [Fact]
        public async Task TestMailGoesToEveryAddressAndAFailureIsLogged()
        {
            using var smtp = new SmtpTestServer();
            var (ctx, page) = await OpenSettings();
            using var _ = ctx;
            var unhandled = new List<object>();
            // Collects exceptions thrown on the renderer's synchronization context; the failing
            // send must not surface as one.
            ctx.Renderer.UnhandledSynchronizationException += (sender, e) => unhandled.Add(e.ExceptionObject);
            page.Find("input[name=Textbox1]").Change("localhost");
            page.Find("input[name=Textbox3]").Change(smtp.Port.ToString());
            foreach (string address in new[] { "ops@example.com", "boss@example.com" })
            {
                page.Find("input[name=Textbox4]").Change(address);
                Button(page, "Add").Click();
            }

            // A user name that is no mail address can't be the sender.
            page.Find("input[name=Textbox2]").Change("smtpuser");
            Button(page, "Save").Click();
            // The send finishes after the click returns, so the outcome is awaited with
            // WaitForAssertion.
            Button(page, "Test mail").Click();
            page.WaitForAssertion(() => Assert.Contains(ArrivalNetLogging.Logger.GetLogEvents().ToList(), e => e.LogText.StartsWith("[ERROR] Test mail was not sent")));
            Assert.Empty(unhandled);

            page.Find("input[name=Textbox2]").Change("diag@example.com");
            Button(page, "Save").Click();
            Button(page, "Test mail").Click();
            // One mail per address in the list.
            page.WaitForAssertion(() => Assert.Equal(2, smtp.Mails.Count));
            Assert.All(smtp.Mails, m => Assert.Contains("Subject: Test email from Wave Diagnostic Tool", m));
        }

        [Fact]
        public async Task MailListAddsTrimmedNewAddressesAndRemovesTheSelectedOne()
        {
            var (ctx, page) = await OpenSettings();
            using var _ = ctx;
            // The second address differs from the first only by case and spaces, so it is not
            // added.
            foreach (string address in new[] { " One@Example.com ", "one@example.com", "two@example.com" })
            {
                page.Find("input[name=Textbox4]").Change(address);
                Button(page, "Add").Click();
            }
            Assert.Equal(["One@Example.com", "two@example.com"], page.Instance.emails.Select(m => m.EmailAddress));

            // Selecting an item is what the Delete button then removes.
            page.FindAll(".rz-listbox li").Single(li => li.TextContent.Contains("two@example.com")).Click();
            Button(page, "Delete").Click();
            Assert.Equal(["One@Example.com"], page.Instance.emails.Select(m => m.EmailAddress));
        }
    }
}
