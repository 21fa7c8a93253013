/*
 * Backs the login layout. OnInitializedAsync runs Load and then OnStart, which warns in
 * passwordStatus when the stored login password is empty or verifies as "admin". Login0Login
 * passes the submitted values to LoginEvent, which checks the password before the username, then
 * records the login in LoginState and moves to /settings.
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
public class LoginLayoutComponent: LayoutComponentBase
{

    protected RadzenBody body0;

    [Inject]
    protected WaveDiagnosticTool.Data.LoginState loginState { get; set; }

    /// <summary>
    /// args is dynamic, so Password and Username are bound at run time: a missing member throws
    /// instead of failing to compile. Only a failed check writes passwordStatus, and a successful
    /// login leaves it unchanged.
    /// </summary>
    public async Task LoginEvent(dynamic args)
    {
        
            if (MainService.VerifyHash(MainService.allSettings.Setting.LoginPassword, args.Password))
            {

                // The name is checked only after the password passes, so a wrong password is
                // reported even when the name is also wrong.
                if (args.Username=="admin")
                {

                    loginState.SetLogin(true, args.Username, args.Password);

                        NavManager.NavigateTo("/settings",false,false);
                }
                else
                {
                    passwordStatus="Wrong username";
                }
            }
            else
            {
                passwordStatus="Wrong password";
            }

    }

    public async Task OnStart()
    {
        if (string.IsNullOrEmpty(MainService.allSettings.Setting.LoginPassword))
        {
            passwordStatus="Login is not secure, username is admin and password is admin, login and change it";
        }

                    // This check runs even when the password is empty, and both checks write the
                    // same message, so an empty stored value is also passed to VerifyHash.
                    if (MainService.VerifyHash(MainService.allSettings.Setting.LoginPassword, "admin"))
                    {
                        passwordStatus="Login is not secure, username is admin and password is admin, login and change it";
                    }

    }

    
    public string passwordStatus { get; set; } = string.Empty;
    
    
    [Inject]
    protected NavigationManager NavManager { get; set; }
    
    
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

    protected override async Task OnInitializedAsync()
    {
        await Load();
    }
    protected async Task Load()
    {

            await OnStart();
    }
    protected async System.Threading.Tasks.Task Login0Login(dynamic args)
    {
            await LoginEvent(args);
    }
}
}
