/*
 * Shows the shared event log at /log inside MainLayout, as a sortable, virtualized grid of time
 * stamps and event text. Rows appear only for a logged-in user, as reported by loginState in the
 * base class, and the grid instance is kept in datagridLog.
 */
#nullable enable
using ArrivalNetLogging.Data;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Radzen.Blazor;

namespace WaveDiagnosticTool.Pages;

[Layout(typeof(Shared.MainLayout))]
[Route("/log")]
public class Log : LogComponent
{
    #region Class Methods

    /// <summary>
    /// The sequence numbers are fixed literals that rise in source order, including inside the
    /// nested fragments, and Blazor's diff relies on them staying stable between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Log")));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n");
        builder.OpenComponent<RadzenContent>(4);
        builder.AddComponentParameter(5, "Container", "main");
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<RadzenHeading>(7);
            content.AddComponentParameter(8, "Size", "H1");
            content.AddComponentParameter(9, "Text", "Log");
            content.CloseComponent();
            content.AddMarkupContent(10, "\n    ");

            content.OpenElement(11, "div");
            content.AddAttribute(12, "style", "height: ");
            content.AddAttribute(13, "class", "row");
            content.OpenElement(14, "div");
            content.AddAttribute(15, "class", "col-md-12");
            content.OpenComponent<RadzenDataGrid<LogEvent>>(16);
            content.AddComponentParameter(17, "AllowSorting", true);
            // Virtualization renders only the rows currently in view, which keeps a long log cheap
            // to draw. It relies on the fixed height set in Style below to know how many rows fit.
            content.AddComponentParameter(18, "AllowVirtualization", true);
            // This is read through the type, not the instance, because logEventsPage is static. A
            // change made by one circuit is only seen by other open pages when they re-render.
            // A visitor who is not logged in, and is being sent to the login page, gets no rows.
            content.AddComponentParameter(19, "Data", loginState.IsLoggedIn ? LogComponent.logEventsPage : null);
            // IsLoading is always false, so no loading indicator shows, even while the data is
            // null for a visitor who is not logged in.
            content.AddComponentParameter(20, "IsLoading", false);
            content.AddComponentParameter(21, "Style", "display: flex; height: 638px");
            content.AddAttribute(22, "Columns", (RenderFragment)(columns =>
            {
                columns.OpenComponent<RadzenDataGridColumn<LogEvent>>(23);
                // TimeStamp and LogText are matched by name against LogEvent from
                // ArrivalNetLogging.Data, so a rename there must be repeated here.
                columns.AddComponentParameter(24, "Property", "TimeStamp");
                columns.AddComponentParameter(25, "Title", "Time and date");
                // The time column takes a fifth of the width, and the Event column takes whatever
                // remains.
                columns.AddComponentParameter(26, "Width", "20%");
                columns.CloseComponent();
                columns.AddMarkupContent(27, "\n            ");
                columns.OpenComponent<RadzenDataGridColumn<LogEvent>>(28);
                columns.AddComponentParameter(29, "Property", "LogText");
                columns.AddComponentParameter(30, "Title", "Event");
                columns.CloseComponent();
            }));
            // datagridLog stays null until the grid has been rendered once.
            content.AddComponentReferenceCapture(31, value => datagridLog = (RadzenDataGrid<LogEvent>)value);
            content.CloseComponent();
            content.CloseElement();
            content.CloseElement();
        }));
        builder.CloseComponent();
    }

    #endregion
}
