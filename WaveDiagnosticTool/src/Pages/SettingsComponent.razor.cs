/*
 * Backs a Blazor settings page: once a logged-in user opens it, the page copies values from the
 * shared MainService.allSettings into its own fields, and change handlers from the markup update
 * those fields. Connection user and password, license key, web port and web password are also
 * written straight into MainService.allSettings as they change. The SMTP fields, report schedule
 * and mail list stay on the page until a save copies them over, hashes the web password and calls
 * MainService.SaveSettings. The text properties with backing fields ask for a re-render only when
 * their value actually changes, and leaving the page once calls MainService.GetAllSettings.
 */
using Radzen;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using SettingsEngine;
using System.Net.Mail;
using WaveDiagnosticTool;
using WaveDiagnosticTool.Services;
using WaveDiagnosticTool.Data;
using Microsoft.AspNetCore.Http;
using DiagnosticMailList = SettingsEngine.Settings.DiagnosticMailList;

namespace WaveDiagnosticTool.Pages
{
    public class SettingsComponent : ComponentBase
    {

        /// <summary>
        /// List entry for the summary-mail day picker; ToString returns Name, so a control that
        /// shows the item as text shows the day name rather than the type name.
        /// </summary>
        public class DayOfWeekItem
        {
            public string Name { get; set; }
            public int Value { get; set; }

            public override string ToString()
            {
                return Name;
            }
        }

        [Inject]
        protected LoginState loginState { get; set; }

        [Inject]
        protected NavigationManager NavManager { get; set; }

        /// <summary>
        /// A user who is not logged in is sent to /login, and the method returns before the
        /// location handler is hooked up or any settings are read, so the fields keep their
        /// defaults.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            if (!loginState.IsLoggedIn)
            {
                NavManager.NavigateTo("/login", false, false);
                return;
            }

            NavManager.LocationChanged += LocationChanged;
            PopulateSettings();
        }

        /// <summary>
        /// Runs on the first navigation after the page opened: it calls MainService.GetAllSettings
        /// and then removes itself, so later navigations don't call it again for this page
        /// instance.
        /// </summary>
        private void LocationChanged(object? sender, Microsoft.AspNetCore.Components.Routing.LocationChangedEventArgs e)
        {
            MainService.GetAllSettings();
            NavManager.LocationChanged -= LocationChanged;
        }
        public bool fieldsetconnectionWVisible = true;
        public bool lblConnectionIPVisible = true;
        public string lblConnectionIPText = "Server name:";
        public bool txbConnectionServerNameVisible = true;
        public bool lblConnectionUserVisible = true;
        public string lblConnectionUserText = "Default camera User name:";
        public bool txbConnectionUserNameVisible = true;
        private string _txbConnectionUserNameText;
        public bool lblConnectionPasswordVisible = true;
        public string lblConnectionPasswordText = "Default camera Password:";
        public bool txbConnectionPasswordVisible = true;
        private string _txbConnectionPasswordText;
        public string lblConnectionStatusText = string.Empty;
        public bool lblConnectionStatusVisible = true;
        public string lblLicenseStatusText = string.Empty;
        public string lblSaveStatusText = string.Empty;

        public string txbSMTPServerHost = string.Empty;
        public string txbSMTPServerUsername = string.Empty;
        public string txbSMTPServerPassword = string.Empty;
        public string txbSMTPServerPort = string.Empty;
        private string Servername = string.Empty;
        private string _txbHardWareIDText;

        private string _txbLicenseText;

        private string _txbWebPortText;
        /// <summary>
        /// Equals the Value of the "-- Select day --" entry, so the picker starts there; if no day
        /// is chosen, a save writes -1 to SummaryMailIntervalDay.
        /// </summary>
        public int SelectedDayValue { get; set; } = -1;
        public int timeoutDeviceOffline = 3;
        public int timeOfNoRecordings = 24;
        /// <summary>
        /// Only the hour of this value is saved: picking 14:45 stores 14, and loading turns 14 back
        /// into today at 14:00.
        /// </summary>
        public DateTime reportTime = DateTime.Today.AddHours(6);
        public string reportDay;
        /// <summary>
        /// Values match System.DayOfWeek numbering, where Sunday is 0 and Monday 1, so Sunday sits
        /// last in the list yet carries 0.
        /// </summary>
        public List<DayOfWeekItem> DaysOfWeek { get; set; } = new List<DayOfWeekItem>
        {
            new () { Name = "-- Select day --", Value = -1 },
            new () { Name = "Monday", Value = 1 },
            new () { Name = "Tuesday", Value = 2 },
            new () { Name = "Wednesday", Value = 3 },
            new () { Name = "Thursday", Value = 4 },
            new () { Name = "Friday", Value = 5 },
            new () { Name = "Saturday", Value = 6 },
            new () { Name = "Sunday", Value = 0 }
        };
        /// <summary>
        /// Holds the addresses shown in the list; PopulateSettings replaces it with the list from
        /// the settings, and a save puts this list back into Diagnostics.
        /// </summary>
        public List<DiagnosticMailList> emails = new List<DiagnosticMailList>();
        public string txbEmailText = string.Empty;

        private string _txbWebPasswordText;

        /// <summary>
        /// The text box keeps args as given, possibly null, while the settings receive an empty
        /// string in that case.
        /// </summary>
        protected async Task TxbConnectionUserNameChange(string args)
        {
            txbConnectionUserNameText = args;
            await txbConnectionUserNameChanged(args ?? "");
        }

        public async Task txbConnectionServerNameChanged(string serverName)
        {
            Servername = serverName;
        }

        public async Task txbConnectionUserNameChanged(string userName)
        {
            MainService.allSettings.Diagnostics.DefaultWaveUser = userName;
        }

        /// <summary>
        /// args is dynamic, so its assignment to the string property is bound at run time, and the
        /// interpolation turns null into an empty string before it reaches the settings.
        /// </summary>
        protected async Task TxbConnectionPasswordChange(dynamic args)
        {
            txbConnectionPasswordText = args;
            await txbConnectionPasswordChanged($"{args}");
        }

        public async Task txbConnectionPasswordChanged(string password)
        {
            MainService.allSettings.Diagnostics.DefaultWavePassword = password;
        }

        protected async Task TxbHardWareIdChange(string args)
        {
            txbHardWareIDText = args;
            await txbHardWareIDChanged(args ?? "");
        }

        public async Task txbHardWareIDChanged(string hardWareID)
        {
        }

        protected async Task Icon0MouseEnter(ElementReference args)
        {
            TooltipService.Open(args, "This is your hardwareID, use this when purchasing a license");
        }

        protected async Task TxbLicenseTextChange(string args)
        {
            txbLicenseText = args;
            await txbLicenseChanged(args ?? "");
        }

        /// <summary>
        /// The status label is refreshed from MainService.GetLicenseStatus right after the new key
        /// is stored, so it follows each change of the key text.
        /// </summary>
        public async Task txbLicenseChanged(string license)
        {
            MainService.allSettings.Setting.LicenseKey = license;
            lblLicenseStatusText = MainService.GetLicenseStatus();
        }

        protected async Task Textbox0Change(string args)
        {
            txbWebPortText = args;
            await txbWebPortChanged(args ?? "");
        }

        protected async Task Icon1MouseEnter(ElementReference args)
        {
            TooltipService.Open(args, "The port where this web-interface can be found");
        }

        /// <summary>
        /// The port is kept as text here, with no check that it is a number.
        /// </summary>
        public async Task txbWebPortChanged(string port)
        {
            MainService.allSettings.Setting.WebPort = port;
        }

        /// <summary>
        /// Same null handling as TxbConnectionPasswordChange: a null value reaches the settings as
        /// an empty string.
        /// </summary>
        protected async Task Password0Change(dynamic args)
        {
            txbWebPasswordText = args;
            await txbWebPasswordChanged($"{args}");
        }

        protected async Task Icon2MouseEnter(ElementReference args)
        {
            TooltipService.Open(args, "The password for this webinterface");
        }

        /// <summary>
        /// The SMTP host, like the user name in Textbox2Change, is held only in a page field;
        /// nothing reaches MainService.allSettings until SaveSettings_Clicked copies it.
        /// </summary>
        protected async Task Textbox1Change(string args)
        {
            txbSMTPServerHost = args;
        }

        public async Task txbWebPasswordChanged(string password)
        {
            MainService.allSettings.Setting.LoginPassword = password;
        }

        protected async Task Icon3MouseEnter(ElementReference args)
        {
            TooltipService.Open(args, "SMTP Server IP or hostname");
        }

        protected async Task Icon5MouseEnter(ElementReference args)
        {
            TooltipService.Open(args, "The port the SMTP server is using, usually 587");
        }

        protected async Task Textbox2Change(string args)
        {
            txbSMTPServerUsername = args;
        }

        /// <summary>
        /// TestEmail copies none of the SMTP page fields into MainService.allSettings; only
        /// SaveSettings_Clicked does that.
        /// </summary>
        protected async Task Button0Click(MouseEventArgs args)
        {
            TestEmail();
        }

        protected async Task BtnAddEmailClick(MouseEventArgs args)
        {
            await AddEmail_Clicked();
        }

        protected async Task BtnRemoveEmailClick(MouseEventArgs args)
        {
            await RemoveEmail_Clicked();
        }

        /// <summary>
        /// The list box's selected value arrives as dynamic and is bound at run time to the
        /// DiagnosticMailList parameter of emailListSelected.
        /// </summary>
        protected async Task Listbox0Change(dynamic args)
        {
            await emailListSelected(args);
        }

        protected async Task BtnSaveSettingsClick(MouseEventArgs args)
        {
            await SaveSettings_Clicked(args);
        }

        public async Task AddEmail_Clicked()
        {
            string emailToAdd = txbEmailText?.Trim();
            if (!string.IsNullOrWhiteSpace(emailToAdd) && !emails.Exists(x => x.EmailAddress.Equals(emailToAdd, StringComparison.OrdinalIgnoreCase)))
            {
                emails.Add(new DiagnosticMailList() { EmailAddress = emailToAdd });
            }
        }

        /// <summary>
        /// Removes every entry that equals the text box, ignoring case and without trimming it
        /// first, then clears the box; text that matches nothing just clears the box.
        /// </summary>
        public async Task RemoveEmail_Clicked()
        {
            emails.RemoveAll(x => x.EmailAddress.Equals(txbEmailText, StringComparison.OrdinalIgnoreCase));
            txbEmailText = string.Empty;
        }
        /// <summary>
        /// Copying the chosen address into the text box is what lets the remove button act on the
        /// selected entry.
        /// </summary>
        public async Task emailListSelected(DiagnosticMailList email)
        {
            txbEmailText = email.EmailAddress;
        }

        /// <summary>
        /// The two checks run in order, and the first failure sets the status text and returns, so
        /// an empty web password is reported before a bad port. An SMTP port left empty, as after
        /// PopulateSettings found no Diagnostics section, fails int.TryParse, so a port must be
        /// typed before saving.
        /// </summary>
        public async Task SaveSettings_Clicked(EventArgs e)
        {
            if (string.IsNullOrEmpty(txbWebPasswordText))
            {
                lblSaveStatusText = "Application password can't be empty";
                return;
            }
            // The port is checked before anything is copied, so a refused save changes nothing.
            if (!int.TryParse(txbSMTPServerPort, out int mailServerPort))
            {
                lblSaveStatusText = "SMTP port must be a number";
                return;
            }
            // Clearing the status here drops any earlier error, so a successful save leaves the
            // label empty.
            lblSaveStatusText = string.Empty;
            MainService.allSettings.Diagnostics.SummaryMailIntervalDay = SelectedDayValue;
            MainService.allSettings.Diagnostics.AlertMailInterval = timeoutDeviceOffline;
            MainService.allSettings.Diagnostics.SummaryMailIntervalHour = reportTime.Hour;
            MainService.allSettings.Diagnostics.Recordingstime = timeOfNoRecordings;

            MainService.allSettings.Diagnostics.MailServer = txbSMTPServerHost;
            MainService.allSettings.Diagnostics.MailServerPort = mailServerPort;
            MainService.allSettings.Diagnostics.MailServerUser = txbSMTPServerUsername;
            MainService.allSettings.Diagnostics.MailServerPassword = txbSMTPServerPassword;
            MainService.allSettings.Diagnostics.DiagnosticMailList = emails;
            // The hash of the page's password text replaces whatever LoginPassword held, including
            // what txbWebPasswordChanged wrote while the user typed.
            MainService.allSettings.Setting.LoginPassword = MainService.HashPassword(txbWebPasswordText);
            bool success = MainService.SaveSettings();
            if (!success)
            {
                lblSaveStatusText = "Settings could not be saved";
            }
        }

        /// <summary>
        /// The web password box starts with loginState.password, so the empty-password check in
        /// SaveSettings_Clicked passes unless the user clears the box. Hardware ID, license and
        /// port are read before the Diagnostics check, so they are filled in either case.
        /// </summary>
        private void PopulateSettings()
        {
            txbHardWareIDText = MainService.GetHWID();
            txbLicenseText = MainService.allSettings.Setting.LicenseKey;
            txbWebPortText = MainService.allSettings.Setting.WebPort;
            txbWebPasswordText = loginState.password;
            // With no Diagnostics section a new one is made for the fields to write into, and the
            // page keeps its field defaults (3, 24, 06:00, no day, empty mail fields and list).
            if (MainService.allSettings.Diagnostics == null)
            {
                MainService.allSettings.Diagnostics = new SettingsEngine.Settings.Diagnostics();
                return;
            }
            txbConnectionUserNameText = MainService.allSettings.Diagnostics.DefaultWaveUser;
            txbConnectionPasswordText = MainService.allSettings.Diagnostics.DefaultWavePassword;
            timeoutDeviceOffline = MainService.allSettings.Diagnostics.AlertMailInterval;
            timeOfNoRecordings = MainService.allSettings.Diagnostics.Recordingstime;
            txbSMTPServerHost = MainService.allSettings.Diagnostics.MailServer;
            txbSMTPServerUsername = MainService.allSettings.Diagnostics.MailServerUser;
            txbSMTPServerPassword = MainService.allSettings.Diagnostics.MailServerPassword;
            // The stored integer port becomes text for the box, and SaveSettings_Clicked parses it
            // back.
            txbSMTPServerPort = MainService.allSettings.Diagnostics.MailServerPort.ToString();

            // Rebuilds today's date at the stored hour; only the hour is read back when saving.
            reportTime = DateTime.Today.AddHours(MainService.allSettings.Diagnostics.SummaryMailIntervalHour);
            SelectedDayValue = MainService.allSettings.Diagnostics.SummaryMailIntervalDay;

            // Reached only with an existing Diagnostics section; with none, the license status
            // label stays empty until the license text changes.
            lblLicenseStatusText = MainService.GetLicenseStatus();
            emails = MainService.allSettings.Diagnostics.DiagnosticMailList;
        }

        /// <summary>
        /// async void, so TestEmail returns before the mail is sent, and an exception from
        /// SendTestMail is not passed back to Button0Click; it is logged here, as one that left
        /// this method would end the page's circuit.
        /// </summary>
        public async void TestEmail()
        {
            try
            {
                await MainService.SendTestMail();
            }
            catch (Exception ex)
            {
                ArrivalNetLogging.Logger.LogMessage("[ERROR] Test mail was not sent: " + ex.Message);
            }
        }

        /// <summary>
        /// Collects every attribute passed to the component that matches no declared parameter.
        /// </summary>
        [Parameter(CaptureUnmatchedValues = true)]
        public IReadOnlyDictionary<string, object> Attributes { get; set; }

        /// <summary>
        /// InvokeAsync runs StateHasChanged on the component's dispatcher, so Reload can be called
        /// from any thread; the returned task is not awaited.
        /// </summary>
        public void Reload()
        {
            InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Called by each property setter below after the new value is stored; with its body empty,
        /// Reload is the only other effect of a change.
        /// </summary>
        public void OnPropertyChanged(PropertyChangedEventArgs args)
        {
        }

        [Inject]
        protected IJSRuntime JSRuntime { get; set; }

        [Inject]
        protected NavigationManager UriHelper { get; set; }

        [Inject]
        protected DialogService DialogService { get; set; }
        [Inject]
        protected TooltipService TooltipService { get; set; }
        [Inject]
        protected ContextMenuService ContextMenuService { get; set; }
        [Inject]
        protected NotificationService NotificationService { get; set; }
        /// <summary>
        /// Setter pattern shared by the six properties below: object.Equals handles nulls, an
        /// unchanged value does nothing, and a new value is stored before OnPropertyChanged and
        /// Reload run, so both see it.
        /// </summary>
        protected string txbConnectionUserNameText
        {
            get {
                return _txbConnectionUserNameText;
            }
            set {
                if (!object.Equals(_txbConnectionUserNameText, value))
                {
                    var args = new PropertyChangedEventArgs(){ Name = "txbConnectionUserNameText", NewValue = value, OldValue = _txbConnectionUserNameText };
                    _txbConnectionUserNameText = value;
                    OnPropertyChanged(args);
                    Reload();
                }
            }
        }
        /// <summary>
        /// Writing this property alone leaves the settings unchanged; TxbConnectionPasswordChange
        /// also passes the value on to txbConnectionPasswordChanged.
        /// </summary>
        protected string txbConnectionPasswordText
        {
            get {
                return _txbConnectionPasswordText;
            }
            set {
                if (!object.Equals(_txbConnectionPasswordText, value))
                {
                    var args = new PropertyChangedEventArgs(){ Name = "txbConnectionPasswordText", NewValue = value, OldValue = _txbConnectionPasswordText };
                    _txbConnectionPasswordText = value;
                    OnPropertyChanged(args);
                    Reload();
                }
            }
        }
        /// <summary>
        /// Filled from MainService.GetHWID in PopulateSettings; TxbHardWareIdChange also sets it.
        /// </summary>
        protected string txbHardWareIDText
        {
            get {
                return _txbHardWareIDText;
            }
            set {
                if (!object.Equals(_txbHardWareIDText, value))
                {
                    var args = new PropertyChangedEventArgs(){ Name = "txbHardWareIDText", NewValue = value, OldValue = _txbHardWareIDText };
                    _txbHardWareIDText = value;
                    OnPropertyChanged(args);
                    Reload();
                }
            }
        }
        /// <summary>
        /// Set when loading and from TxbLicenseTextChange; the settings copy is written by
        /// txbLicenseChanged.
        /// </summary>
        protected string txbLicenseText
        {
            get {
                return _txbLicenseText;
            }
            set {
                if (!object.Equals(_txbLicenseText, value))
                {
                    var args = new PropertyChangedEventArgs(){ Name = "txbLicenseText", NewValue = value, OldValue = _txbLicenseText };
                    _txbLicenseText = value;
                    OnPropertyChanged(args);
                    Reload();
                }
            }
        }
        /// <summary>
        /// Set from Setting.WebPort when loading and from Textbox0Change, which also passes the
        /// text on to txbWebPortChanged.
        /// </summary>
        protected string txbWebPortText
        {
            get {
                return _txbWebPortText;
            }
            set {
                if (!object.Equals(_txbWebPortText, value))
                {
                    var args = new PropertyChangedEventArgs(){ Name = "txbWebPortText", NewValue = value, OldValue = _txbWebPortText };
                    _txbWebPortText = value;
                    OnPropertyChanged(args);
                    Reload();
                }
            }
        }
        /// <summary>
        /// Starts as loginState.password; SaveSettings_Clicked refuses to save while it is null or
        /// empty.
        /// </summary>
        protected string txbWebPasswordText
        {
            get {
                return _txbWebPasswordText;
            }
            set {
                if (!object.Equals(_txbWebPasswordText, value))
                {
                    var args = new PropertyChangedEventArgs(){ Name = "txbWebPasswordText", NewValue = value, OldValue = _txbWebPasswordText };
                    _txbWebPasswordText = value;
                    OnPropertyChanged(args);
                    Reload();
                }
            }
        }
    }
}
