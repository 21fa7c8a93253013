/*
 * Draws the login page as nested Radzen components. Each ChildContent is a RenderFragment lambda
 * with its own builder, so the tree is built from the outside in: layout, body, a centered stack,
 * then a fixed-width card. The card holds the login form and a red label. Submitting the form
 * hands the LoginArgs to the base class's Login0Login, and the label shows passwordStatus as it
 * stands at each render.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Radzen;
using Radzen.Blazor;

namespace WaveDiagnosticTool.Shared
{
    /// <summary>
    /// Layout of the login page: the login form and, under it, passwordStatus. Sequence numbers
    /// stay fixed.
    /// </summary>
    public class LoginLayout : Layouts.LoginLayoutComponent
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Hosts the dialogs, notifications, tooltips and context menus the services open.
            builder.OpenComponent<RadzenComponents>(0);
            builder.CloseComponent();
            builder.OpenComponent<RadzenLayout>(4);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenComponent<RadzenBody>(6);
                layout.AddAttribute(7, "ChildContent", (RenderFragment)(body =>
                {
                    // The page routed into this layout is rendered first, above the login card.
                    body.AddContent(8, Body);
                    body.OpenComponent<RadzenStack>(9);
                    body.AddComponentParameter(10, "AlignItems", AlignItems.Center);
                    body.AddComponentParameter(11, "Style", "padding-top: 60px");
                    body.AddAttribute(12, "ChildContent", (RenderFragment)(stack =>
                    {
                        stack.OpenComponent<RadzenCard>(13);
                        stack.AddComponentParameter(14, "Style", "width: 420px");
                        stack.AddAttribute(15, "ChildContent", (RenderFragment)(card =>
                        {
                            card.OpenComponent<RadzenLogin>(16);
                            // With registration and password reset turned off, the form raises
                            // only Login.
                            card.AddComponentParameter(17, "AllowRegister", false);
                            card.AddComponentParameter(18, "AllowResetPassword", false);
                            // Creating the callback with this as receiver makes the layout
                            // re-render once the handler has run, so a changed passwordStatus
                            // shows without calling StateHasChanged.
                            card.AddComponentParameter(19, "Login", EventCallback.Factory.Create<LoginArgs>(this, args => Login0Login(args)));
                            card.CloseComponent();
                            card.OpenComponent<RadzenLabel>(20);
                            card.AddComponentParameter(21, "Style", "color: #bd3a3a");
                            card.AddComponentParameter(22, "Text", passwordStatus);
                            card.CloseComponent();
                        }));
                        stack.CloseComponent();
                    }));
                    body.CloseComponent();
                }));
                // body0 is assigned only after the RadzenBody has rendered, so it is null until
                // the first render completes.
                layout.AddComponentReferenceCapture(23, value => body0 = (RadzenBody)value);
                layout.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
