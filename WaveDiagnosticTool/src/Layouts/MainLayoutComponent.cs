/*
 * Holds the state and handlers for the layout shown after login. MainLayout renders the markup and
 * captures the sidebar and body into sidebar0 and body0. It also wires its toggle and logout
 * buttons to the two click handlers here.
 */
using System.Threading.Tasks;
using ArrivalNetLogging;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

using Radzen;
using Radzen.Blazor;
using WaveDiagnosticTool.Data;
using WaveDiagnosticTool.Services;

namespace WaveDiagnosticTool.Layouts
{
public class MainLayoutComponent: LayoutComponentBase
{

    protected RadzenBody body0;
    protected RadzenSidebar sidebar0;

    /// <summary>
    /// MainLayout shows this as the footer label text.
    /// </summary>
    public string companyDetails = "Wave Diagnostics 1.0.0, Ⓒ 2026 ElveVio - All rights reserved";
    [Inject]
    protected WaveDiagnosticTool.Data.LoginState loginState { get; set; }
        [Inject]
    protected NavigationManager NavManager { get; set; }

    /// <summary>
    /// Clears the login in LoginState before leaving. The forced load makes the browser fetch
    /// /login again instead of routing inside the app.
    /// </summary>
    void Logout()
    {
        loginState.SetLogin(false, "admin",string.Empty);
        NavManager.NavigateTo("/login",true);
    }
    
    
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
    /// sidebar0 and body0 are set only by reference capture during render, so they stay null until
    /// the layout has rendered once.
    /// </summary>
    protected async System.Threading.Tasks.Task SidebarToggle0Click(dynamic args)
    {
    await InvokeAsync(() => { sidebar0.Toggle(); });
    await InvokeAsync(() => { body0.Toggle(); });
    }

                
    protected async System.Threading.Tasks.Task BtnLogoutClick(MouseEventArgs args)
    {
    Logout();
    }

}
}
