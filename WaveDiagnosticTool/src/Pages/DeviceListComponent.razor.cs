/*
 * Shows MainService's offline-device log in a Radzen data grid and keeps it current. Users who are
 * not logged in are sent to the login page. Everyone else gets an immediate load and a timer that
 * reloads the list. Every load, whether from the timer or the reload button, takes the list from
 * MainService, reloads the grid once it exists and queues a re-render. Dispose stops the timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using Microsoft.AspNetCore.Components;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Radzen;
using Radzen.Blazor;
using WaveDiagnosticTool;
using WaveDiagnosticTool.Data;
using WaveDiagnosticTool.Models;
using WaveDiagnosticTool.Services;
namespace WaveDiagnosticTool.Pages
{
    public class DeviceListComponent : ComponentBase, IDisposable
    {
        public List<OfflineDevice> OfflineDevices { get; set; }
        private Timer _timer;
        protected override async Task OnInitializedAsync()
        {
            if (!loginState.IsLoggedIn)
            {
                NavManager.NavigateTo("/login", false);
                // Returning here skips creating the timer, so _timer stays null; the
                // null-conditional call in Dispose allows for that.
                return;
            }

            await LoadDevices();
            // The first tick comes 60 seconds after start, then one every 10 seconds. Timer
            // callbacks run on a pool thread, so the load goes through InvokeAsync to run on the
            // component's renderer context.
            _timer = new Timer(_ =>
            {
                InvokeAsync(async () =>
                {
                    await LoadDevices();
                });
            }, null, TimeSpan.FromSeconds(60), TimeSpan.FromSeconds(10)); // Reload every 10 seconds

        }

        public async Task ReloadPage()
        {
            await LoadDevices();
        }

        private async Task LoadDevices()
        {
            OfflineDevices = MainService.OfflineDevices();
            // The grid reference is only set after the first render, so the load made during
            // initialization skips this reload.
            if (datagrid0 != null)
            {
                await datagrid0.Reload();
            }

            Reload();
        }

        public void Dispose()
        {
            _timer?.Dispose();
        }

        [Parameter(CaptureUnmatchedValues = true)]
        public IReadOnlyDictionary<string, object> Attributes { get; set; }
        public void Reload()
        {
            // Going through InvokeAsync lets timer and button paths share this; the render is
            // queued, not awaited.
            InvokeAsync(StateHasChanged);
        }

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
        protected async System.Threading.Tasks.Task Button0Click(Microsoft.AspNetCore.Components.Web.MouseEventArgs args)
        {
            await ReloadPage();
        }

        protected RadzenDataGrid<WaveDiagnosticTool.Models.OfflineDevice> datagrid0;
        [Inject]
        protected LoginState loginState { get; set; }
        [Inject]
        protected NavigationManager NavManager { get; set; }
    }
}
