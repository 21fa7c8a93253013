/*
 * Turns a list of reported devices into an HTML table mail and sends it to one recipient through
 * the SMTP server named in the diagnostics settings. It returns false without sending when no mail
 * server is set or when the list is empty outside test mode, and false when sending throws; it
 * returns true only after the SMTP call has returned.
 */
using Microsoft.AspNetCore.Http;
using System;
using System.Collections.Generic;
using WaveDiagnosticTool.Models;
using System.Net.Mail;
using System.Net;
using System.Threading.Tasks;
using WaveDiagnosticTool.Data;
using ArrivalNetLogging;
using Wave_API_Communicator.Models;
namespace WaveDiagnosticTool.Services
{
    public class SendMail
    {
        /// <summary>
        /// Test lets an empty list through, so a header-only table can check the mail settings;
        /// recipient is the single address for this message.
        /// </summary>
        public async Task<bool> Send(List<OfflineDevice> OfflineDevicesList, string recipient, SettingsEngine.Settings.Diagnostics settings, string subject, bool Test = false)
        {

            // Check if mailserver is set
            if (String.IsNullOrEmpty(settings.MailServer))
            {
                return false;
            }

            // Start only to send mail if there's something to send
            if (OfflineDevicesList.Count == 0 && !Test)
            {
                return false;
            }

            // The verbatim string opens the page, its styles and a table with five header columns;
            // rows and closing tags are appended below, so the table is still open here.
            string mailcontent = @"
                <html>
                <head>
                    <style>
                        body {
                            font-family: 'Arial', sans-serif;
                            margin: 0;
                            padding: 0;
                            background-color: #f9f9f9;
                            color: #333;
                        }
                        .container {
                            width: 90%;
                            max-width: 600px;
                            margin: 20px auto;
                            background-color: #ffffff;
                            border: 1px solid #dddddd;
                            border-radius: 5px;
                            overflow: hidden;
                            box-shadow: 0 4px 8px rgba(0, 0, 0, 0.1);
                        }
                        .header {
                            background-color: #bd3a3a;
                            color: #ffffff;
                            padding: 20px;
                            text-align: center;
                            font-size: 24px;
                            font-weight: bold;
                        }
                        .content {
                            padding: 20px;
                        }
                        table {
                            width: 100%;
                            border-collapse: collapse;
                            margin-top: 10px;
                            font-size: 14px;
                        }
                        th, td {
                            border: 1px solid #dddddd;
                            padding: 10px;
                            text-align: left;
                        }
                        th {
                            background-color: #f2f2f2;
                            color: #333;
                            font-weight: bold;
                        }
                        tr:nth-child(even) {
                            background-color: #f9f9f9;
                        }
                        .signature {
                            margin-top: 20px;
                            font-style: italic;
                            color: #777;
                            text-align: center;
                        }
                    </style>
                </head>
                <body>
                    <div class='container'>
                        <div class='header'>Video System Notification</div>
                        <div class='content'>                            
                            <table style=""width:100%; border-collapse:collapse; table-layout:fixed;"">
                                <tr>
                                    <th style='width:20%; border:1px solid #dddddd; padding:8px; background-color:#f2f2f2;'>When</th>
                                    <th style='width:20%; border:1px solid #dddddd; padding:8px; background-color:#f2f2f2;'>System Name</th>
                                    <th style='width:20%; border:1px solid #dddddd; padding:8px; background-color:#f2f2f2;'>Server Name</th>
                                    <th style='width:20%; border:1px solid #dddddd; padding:8px; background-color:#f2f2f2;'>Device Name</th>
                                    <th style='width:20%; border:1px solid #dddddd; padding:8px; background-color:#f2f2f2;'>Status</th>
                                </tr>
                                ";

            // Name and status fields pass through HtmlEncode so characters such as < or & show as
            // text rather than markup; the time is only formatted, as its pattern yields digits,
            // dashes, spaces and colons.
            foreach (OfflineDevice device in OfflineDevicesList)
            {
                mailcontent += $@"
                                    <tr>
                                        <td style='border:1px solid #dddddd; padding:8px; word-wrap:break-word;'>{device.DateTime:yyyy-MM-dd HH:mm:ss}</td>
                                        <td style='border:1px solid #dddddd; padding:8px;'>{WebUtility.HtmlEncode(device.SystemName)}</td>
                                        <td style='border:1px solid #dddddd; padding:8px;'>{WebUtility.HtmlEncode(device.ServerName)}</td>
                                        <td style='border:1px solid #dddddd; padding:8px;'>{WebUtility.HtmlEncode(device.Name)}</td>
                                        <td style='border:1px solid #dddddd; padding:8px;'>{WebUtility.HtmlEncode(device.Status)}</td>
                                    </tr>";
            }

            // Closes the table and the page, leaving the signature block empty.
            mailcontent += $@"
                            </table>                            
                            <div class='signature'></div>
                        </div>
                    </div>
                </body>
                </html>
                ";



            using SmtpClient client = new SmtpClient(settings.MailServer, settings.MailServerPort);
            // The mail server user serves both as the login name and, below, as the sender
            // address.
            client.Credentials = new NetworkCredential(settings.MailServerUser, settings.MailServerPassword);
            // Asks the client to secure the connection to the mail server with SSL/TLS.
            client.EnableSsl = true;

            using MailMessage message = new MailMessage(
                settings.MailServerUser, // = sender's address
                recipient, // = recipient's address
                subject, // = subject
                mailcontent); // = body

            // define that the email is in HTML format
            message.IsBodyHtml = true;
            // client.Send, sends the mail to the recipient

            try
            {
                // Only this call is guarded; errors from building the client or the message reach
                // the caller. The send is synchronous, so the task blocks here until the server
                // answers, and the using declarations dispose both objects when the method
                // returns.
                client.Send(message);
            }
            catch (Exception ex)
            {
                Logger.LogMessage($"Error sending email: {ex.Message}");
                // A failure is logged and reported as false so the caller can count and log it.
                return false;
            }

            // return that mail has been sent
            return true;
        }
    }
}
