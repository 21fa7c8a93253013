/*
 * App writes the whole HTML document once, and the router placed in its body picks the page
 * component for each URL. App itself carries no render mode, so its own markup is static. Only the
 * head outlet and the router are interactive, and they share one server render mode, so pages and
 * the head content they set run over the same server connection.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Routing;
using RouteData = Microsoft.AspNetCore.Components.RouteData;

namespace WaveDiagnosticTool
{
    /// <summary>
    /// The root component: the HTML page with the Radzen theme, the head outlet and the router,
    /// both running interactively on the server.
    /// </summary>
    public class App : ComponentBase
    {
        /// <summary>
        /// One instance serves both components. With prerender false, the head outlet and the
        /// router send nothing in the first HTTP response. They appear only once blazor.web.js has
        /// opened the server circuit, so a page's initialization runs once instead of twice.
        /// </summary>
        private static readonly IComponentRenderMode serverMode = new InteractiveServerRenderMode(prerender: false);

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<!DOCTYPE html>\n");
            builder.OpenElement(1, "html");
            builder.AddAttribute(2, "lang", "en");
            builder.OpenElement(3, "head");
            builder.AddMarkupContent(4, "<meta charset=\"utf-8\"><meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\"><base href=\"/\">"
                + "<link rel=\"stylesheet\" href=\"_content/Radzen.Blazor/css/material-base.css\"><link rel=\"stylesheet\" href=\"css/site.css\">");
            // Sits inside head so that the title and head content pages set are written there.
            builder.OpenComponent<HeadOutlet>(5);
            builder.AddComponentRenderMode(serverMode);
            builder.CloseComponent();
            builder.CloseElement();
            builder.OpenElement(6, "body");
            builder.OpenComponent<Routes>(7);
            builder.AddComponentRenderMode(serverMode);
            builder.CloseComponent();
            // The scripts come last in body; blazor.web.js starts the circuit that both render
            // modes above depend on, and Radzen.Blazor.js serves the browser side of the Radzen
            // components.
            builder.AddMarkupContent(8, "<script src=\"_framework/blazor.web.js\"></script><script src=\"_content/Radzen.Blazor/Radzen.Blazor.js\"></script>");
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    /// <summary>
    /// The router: each page with its own layout, MainLayout where a page names none.
    /// </summary>
    public class Routes : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Router>(0);
            // The router finds pages by scanning this program's assembly for components with route
            // attributes.
            builder.AddComponentParameter(1, "AppAssembly", typeof(Program).Assembly);
            // Found is a RenderFragment<RouteData>: the outer lambda receives the matched route,
            // and the inner one is the fragment that renders it.
            builder.AddComponentParameter(2, "Found", (RenderFragment<RouteData>)(routeData => found =>
            {
                found.OpenComponent<RouteView>(3);
                found.AddComponentParameter(4, "RouteData", routeData);
                // Applies only to pages that don't name a layout of their own.
                found.AddComponentParameter(5, "DefaultLayout", typeof(Shared.MainLayout));
                found.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
