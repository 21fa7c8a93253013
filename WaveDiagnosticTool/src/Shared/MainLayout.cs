/*
 * Builds the after-login layout in code with RenderTreeBuilder on top of MainLayoutComponent. The
 * base class supplies the click handlers, the footer text and the sidebar0 and body0 fields filled
 * here. The tree is a RadzenComponents host followed by a RadzenLayout, whose child content nests
 * header, sidebar, body and footer through RenderFragment lambdas. Each Open call is matched by a
 * Close call on the same builder inside the same fragment.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Radzen;
using Radzen.Blazor;

namespace WaveDiagnosticTool.Shared
{
    /// <summary>
    /// Layout of the pages after login: header with the sidebar toggle and logout, a sidebar with
    /// the menu, the page in the body and the footer. Sequence numbers stay fixed.
    /// </summary>
    public class MainLayout : Layouts.MainLayoutComponent
    {
        /// <summary>
        /// Blazor's diffing uses each sequence number to match frames between renders, so every
        /// number must stay constant for its source position and keep rising. Gaps, such as the
        /// jump from 0 to 4, are allowed.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Hosts the dialogs, notifications, tooltips and context menus the services open.
            builder.OpenComponent<RadzenComponents>(0);
            builder.CloseComponent();
            builder.OpenComponent<RadzenLayout>(4);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenComponent<RadzenHeader>(6);
                layout.AddAttribute(7, "ChildContent", (RenderFragment)(header =>
                {
                    header.OpenComponent<RadzenStack>(8);
                    header.AddComponentParameter(9, "Orientation", Orientation.Horizontal);
                    header.AddComponentParameter(10, "AlignItems", AlignItems.Center);
                    header.AddComponentParameter(11, "JustifyContent", JustifyContent.SpaceBetween);
                    header.AddAttribute(12, "ChildContent", (RenderFragment)(stack =>
                    {
                        stack.OpenComponent<RadzenSidebarToggle>(13);
                        // The toggle's callback is typed to EventArgs and forwards to the handler
                        // that toggles sidebar0 and body0 together.
                        stack.AddComponentParameter(14, "Click", EventCallback.Factory.Create<EventArgs>(this, args => SidebarToggle0Click(args)));
                        stack.CloseComponent();
                        stack.OpenComponent<RadzenButton>(15);
                        stack.AddComponentParameter(16, "Icon", "logout");
                        stack.AddComponentParameter(17, "Text", "Logout");
                        stack.AddComponentParameter(18, "Style", "margin-right: 10px");
                        // The handler clears LoginState and forces a full reload of /login.
                        stack.AddComponentParameter(19, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, BtnLogoutClick));
                        stack.CloseComponent();
                    }));
                    header.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<RadzenSidebar>(20);
                layout.AddAttribute(21, "ChildContent", (RenderFragment)(sidebar =>
                {
                    sidebar.OpenComponent<RadzenPanelMenu>(22);
                    sidebar.AddAttribute(23, "ChildContent", (RenderFragment)(menu =>
                    {
                        menu.OpenComponent<RadzenPanelMenuItem>(24);
                        menu.AddComponentParameter(25, "Text", "Settings");
                        // These paths have no leading slash, so they resolve against the app's
                        // base URI. After a successful login the app navigates to /settings, the
                        // same page as this item.
                        menu.AddComponentParameter(26, "Path", "settings");
                        menu.AddComponentParameter(27, "Icon", "settings");
                        menu.CloseComponent();
                        menu.OpenComponent<RadzenPanelMenuItem>(28);
                        menu.AddComponentParameter(29, "Text", "Edit connections");
                        menu.AddComponentParameter(30, "Path", "edit-connections");
                        menu.AddComponentParameter(31, "Icon", "lan");
                        menu.CloseComponent();
                        menu.OpenComponent<RadzenPanelMenuItem>(32);
                        menu.AddComponentParameter(33, "Text", "Device list");
                        menu.AddComponentParameter(34, "Path", "device-list");
                        menu.AddComponentParameter(35, "Icon", "devices");
                        menu.CloseComponent();
                        menu.OpenComponent<RadzenPanelMenuItem>(36);
                        menu.AddComponentParameter(37, "Text", "Log");
                        menu.AddComponentParameter(38, "Path", "log");
                        menu.AddComponentParameter(39, "Icon", "list");
                        menu.CloseComponent();
                    }));
                    sidebar.CloseComponent();
                }));
                // This fills the sidebar0 field that the toggle handler uses. The field stays null
                // until this component has rendered.
                layout.AddComponentReferenceCapture(40, value => sidebar0 = (RadzenSidebar)value);
                layout.CloseComponent();

                layout.OpenComponent<RadzenBody>(41);
                // Body is the routed page content from LayoutComponentBase, placed inside the
                // RadzenBody.
                layout.AddAttribute(42, "ChildContent", (RenderFragment)(body => body.AddContent(43, Body)));
                layout.AddComponentReferenceCapture(44, value => body0 = (RadzenBody)value);
                layout.CloseComponent();

                layout.OpenComponent<RadzenFooter>(45);
                layout.AddAttribute(46, "ChildContent", (RenderFragment)(footer =>
                {
                    footer.OpenComponent<RadzenLabel>(47);
                    // companyDetails is read on each render, so a changed value shows in the
                    // footer after the next render.
                    footer.AddComponentParameter(48, "Text", companyDetails);
                    footer.CloseComponent();
                }));
                layout.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
