/*
 * Backs the login page with the injected Radzen and JavaScript services and a re-render helper; it
 * holds no login state or handlers of its own.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using Radzen;
using System.Collections.Generic;

namespace WaveDiagnosticTool.Pages
{
    public class LoginComponent : ComponentBase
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

        /// <summary>
        /// Collects any attribute given to the component that matches no declared parameter.
        /// </summary>
        [Parameter(CaptureUnmatchedValues = true)]
        public IReadOnlyDictionary<string, object> Attributes { get; set; }
        /// <summary>
        /// Queues StateHasChanged on the renderer's dispatcher so it can be called from any thread;
        /// the returned task is not awaited.
        /// </summary>
        public void Reload()
        {
            InvokeAsync(StateHasChanged);
        }

        public void OnPropertyChanged(PropertyChangedEventArgs args)
        {
        }
    }
}
