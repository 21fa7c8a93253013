/*
 * Lets a logged-in user view, add and delete diagnostic connections, and keeps the list and the
 * license status current. Initialization sends anonymous users to the login page. Otherwise it
 * subscribes to navigation, starts a 15-second refresh loop and loads the connection list. Saving
 * and deleting go through the main service and update the stored settings, then refetch the list
 * and re-render. The hostname, user and password fields are state shared by the input form, grid
 * row clicks and both actions; a clicked row supplies the hostname that deletion acts on.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Microsoft.VisualBasic;
using Radzen;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WaveDiagnosticTool.Pages
{
    public class EditConnectionsComponent : ComponentBase, IDisposable
    {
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
        [Inject]
        protected Data.LoginState loginState { get; set; }
        [Inject]
        protected NavigationManager NavManager { get; set; }
        /// <summary>
        /// Created when the refresh loop starts, and left null if the login check returned early,
        /// which is why Dispose uses a null check.
        /// </summary>
        private System.Threading.PeriodicTimer _periodicTimer;
        protected object datagridConnections;

        public List<Models.Connection> DiagnosticConnections { get; set; }

        /// <summary>
        /// Save reads all three fields and clears them afterwards; delete reads only hostname,
        /// which a row click fills.
        /// </summary>
        public string hostname = string.Empty;
        public string user = string.Empty;
        public string password = string.Empty;

        public string lblSave = string.Empty;
        public string lblStatus = string.Empty;

        protected override async Task OnInitializedAsync()
        {
            // Returning here skips the navigation handler, the refresh loop and the list load, so
            // an anonymous visit never starts a timer.
            if (!loginState.IsLoggedIn)
            {
                // Handle unauthorized access (e.g., redirect unauthorized users)
                NavManager.NavigateTo("/login", false, false);
                return;
            }

            NavManager.LocationChanged += LocationChanged;

            // Not awaited, so the call runs only up to its first tick wait, setting the license
            // label and timer. It then returns, loading continues, and the loop goes on in the
            // background.
            StartPeriodicTimerAsync();

            DiagnosticConnections = Services.MainService.GetDiagnosticConnections();

            Reload();
        }
        /// <summary>
        /// The handler unsubscribes itself, so the settings reload runs only on the first location
        /// change after the page opened.
        /// </summary>
        private void LocationChanged(object sender, Microsoft.AspNetCore.Components.Routing.LocationChangedEventArgs e)
        {
            Services.MainService.GetAllSettings();

            NavManager.LocationChanged -= LocationChanged;
        }

        /// <summary>
        /// Sends the form's host, user and password to the main service with the configured
        /// recording time, and treats a false result as out of licenses. The entry is added to the
        /// stored settings and saved only on success. In either case the list is refetched, the
        /// form is cleared and the page re-rendered.
        /// </summary>
        public async Task SaveConnection()
        {
            var newConnection = new SettingsEngine.Settings.DiagnosticConnection();
            newConnection.WaveConnection = hostname;
            newConnection.User = user;
            newConnection.Password = password;

            if (await Services.MainService.AddConnection(hostname,user,password, Services.MainService.allSettings.Diagnostics.Recordingstime))
            {
                Services.MainService.allSettings.Diagnostics.DiagnosticConnections.Add(newConnection);
                Services.MainService.SaveSettings();
                ArrivalNetLogging.Logger.LogMessage("Added diagnostic connection to " + hostname);
                lblSave = "Connection saved";
            }
            else {
                ArrivalNetLogging.Logger.LogMessage("Could not add diagnostic connection to " + hostname + ", you need more licenses");
                lblSave = "Connection not saved, no more licenses";
            }            

            this.DiagnosticConnections = Services.MainService.GetDiagnosticConnections();
            hostname = string.Empty;
            user = string.Empty;
            password = string.Empty;
            Reload();
        }
        public async Task DeleteConnection()
        {
            // Removes every entry whose WaveConnection matches the current hostname, so duplicates
            // go together; when none matches, as with no row selected, nothing else is done.
            if (Services.MainService.allSettings.Diagnostics.DiagnosticConnections.RemoveAll(connection => connection.WaveConnection == hostname) == 0)
            {
                lblSave = "Select a connection to delete";
                return;
            }
            // Settings are saved before the service drops the live connection, and the list is
            // refetched so the grid stops showing the removed entry.
            Services.MainService.SaveSettings();

            this.DiagnosticConnections = Services.MainService.GetDiagnosticConnections();

            await Services.MainService.RemoveConnection(hostname);
            Reload();
            lblSave = "Connection deleted";
        }
        /// <summary>
        /// Sets the license label once, then every 15 seconds refreshes the label and the
        /// connection list and re-renders. The loop ends when WaitForNextTickAsync returns false
        /// after the timer is disposed.
        /// </summary>
        public async Task StartPeriodicTimerAsync()
        {
            lblStatus = Services.MainService.GetLicenseStatus();
            _periodicTimer = new PeriodicTimer(TimeSpan.FromSeconds(15));

            try
            {
                while (await _periodicTimer.WaitForNextTickAsync())
                {
                    lblStatus = Services.MainService.GetLicenseStatus();
                    this.DiagnosticConnections = Services.MainService.GetDiagnosticConnections();
                    Reload();
                }
            }
            catch (OperationCanceledException)
            {

            }
        }
        /// <summary>
        /// Ends the refresh loop when the page is closed.
        /// </summary>
        public void Dispose()
        {
            _periodicTimer?.Dispose();
        }

        /// <summary>
        /// Copies the row's hostname into the form field, so a following delete targets that
        /// connection.
        /// </summary>
        public async Task ConnectionRowClick(Models.Connection connection)
        {
            hostname = connection.Hostname;            
        }
        protected async Task DatagridConnectionsRowClick(dynamic args)
        {
           // args is dynamic, so args.Data is bound at run time and passed on as a Connection.
           await ConnectionRowClick(args.Data);
        }
        protected async Task DatagridConnectionsRowSelect()
        {
            await SelectedConnectionChanged();
        }
        public async Task SelectedConnectionChanged()
        {
        }
        [Parameter(CaptureUnmatchedValues = true)]
        public IReadOnlyDictionary<string, object> Attributes { get; set; }

        /// <summary>
        /// StateHasChanged must run on the renderer's dispatcher, and InvokeAsync queues it there.
        /// This lets the timer loop and other callbacks call Reload from any thread. The returned
        /// task is not awaited.
        /// </summary>
        public void Reload()
        {
            InvokeAsync(StateHasChanged);
        }

        public void OnPropertyChanged(PropertyChangedEventArgs args)
        {
        }
        protected async Task Button1Click(MouseEventArgs args)
        {           
            await DeleteConnection();           
        }
        protected async Task BtnSaveNewConnectionClick(MouseEventArgs args)
        {           
            await SaveConnection();          
        }        
    }
}
