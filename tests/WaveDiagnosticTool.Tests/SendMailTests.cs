/*
 * Checks SendMail.Send against the local SMTP test server: a device list goes out as an HTML table
 * with the device name HTML-encoded, and false is returned with nothing sent when the settings
 * name no mail server or the list is empty. No MainService state is used, so the class stays
 * outside the shared collection.
 */
using WaveDiagnosticTool.Models;
using WaveDiagnosticTool.Services;
using Diagnostics = SettingsEngine.Settings.Diagnostics;

namespace WaveDiagnosticTool.Tests
{
    public class SendMailTests
    {
        [Fact]
        public async Task SendsTheDeviceTableOverStartTls()
        {
            using var smtp = new SmtpTestServer();
            var settings = new Diagnostics { MailServer = "localhost", MailServerPort = smtp.Port, MailServerUser = "diag@example.com" };
            var device = new OfflineDevice { DateTime = DateTime.Now, SystemName = "Site", ServerName = "Recorder 1", Name = "<b>Gate & door</b>", Status = "Offline" };

            // Send returns true once the mail is accepted, and its last argument becomes the
            // subject.
            Assert.True(await new SendMail().Send([device], "ops@example.com", settings, "Video system problem alert"));

            string mail = Assert.Single(smtp.Mails);
            Assert.Contains("Subject: Video system problem alert", mail);
            // The name's markup characters arrive escaped, so "<b>Gate & door</b>" shows as plain
            // text in the cell.
            Assert.Contains("<td style='border:1px solid #dddddd; padding:8px;'>&lt;b&gt;Gate &amp; door&lt;/b&gt;</td>", mail);
        }

        [Fact]
        public async Task SendsNothingWithoutAServerOrWithNothingToReport()
        {
            using var smtp = new SmtpTestServer();
            var device = new OfflineDevice { Name = "Cam", Status = "Offline" };

            // A default Diagnostics names no mail server.
            Assert.False(await new SendMail().Send([device], "ops@example.com", new Diagnostics(), "Alert"));
            Assert.False(await new SendMail().Send([], "ops@example.com", new Diagnostics { MailServer = "localhost", MailServerPort = smtp.Port, MailServerUser = "diag@example.com" }, "Alert"));
            Assert.Empty(smtp.Mails);
        }
    }
}
