/*
 * Shows the application's log and keeps it live while the page is open. Anonymous users are sent
 * to the login page. Otherwise the page registers itself as the logger's single message callback,
 * which replaces a shared static list of events and re-renders. On disposal the callback is
 * cleared only if it still belongs to this page.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using Radzen;
using System.Collections.Generic;
using System.Threading.Tasks;
using ArrivalNetLogging;
using ArrivalNetLogging.Data;
using WaveDiagnosticTool.Services;

namespace WaveDiagnosticTool.Pages
{
    public class LogComponent : ComponentBase, IDisposable
    {
        protected object datagridLog;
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
        /// Static, so every instance shares one list. It is filled from the logger when the type is
        /// first used and is replaced whenever the callback fires.
        /// </summary>
        public static List<LogEvent>? logEventsPage = Logger.GetLogEvents();

        protected override async Task OnInitializedAsync()
        {
            if (!loginState.IsLoggedIn)
            {
                // Handle unauthorized access (e.g., redirect unauthorized users)
                NavManager.NavigateTo("/login", false, false);
                return;
            }

            // Assigning the callback instead of adding to it means only the most recently opened
            // page receives updates. The lambda has no await, so it completes synchronously.
            Logger.LogMessageEvent = async (logEvent) =>
            {
                GetEventLog(logEvent);
            };
        }
        /// <summary>
        /// Lets the logger go of this page, unless a page opened later has taken its place.
        /// </summary>
        public void Dispose()
        {
            if (Logger.LogMessageEvent?.Target == this)
            {
                Logger.LogMessageEvent = null;
            }
        }

        /// <summary>
        /// Swaps in the list handed over by the logger instead of merging it, then queues a
        /// re-render.
        /// </summary>
        public void GetEventLog(List<LogEvent> logEvent)
        {
            logEventsPage = logEvent;

            Reload();
        }

        [Parameter(CaptureUnmatchedValues = true)]
        public IReadOnlyDictionary<string, object> Attributes { get; set; }
        public void Reload()
        {
            InvokeAsync(StateHasChanged);
        }

        public void OnPropertyChanged(PropertyChangedEventArgs args)
        {
        }
    }
}
