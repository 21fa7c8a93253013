/*
 * Maps both the site root and /login to a page shown inside LoginLayout, whose own render tree
 * holds nothing but the browser page title, Login.
 */
#nullable enable
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace WaveDiagnosticTool.Pages;

[Layout(typeof(Shared.LoginLayout))]
[Route("/login")]
[Route("/")]
public class Login : LoginComponent
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Login")));
        builder.CloseComponent();
    }
}
