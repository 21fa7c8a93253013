/*
 * Renders a read-only table of offline devices with a Reload button under it, at /device-list
 * inside MainLayout. The rows come from OfflineDevices in the base class DeviceListComponent. That
 * value is read afresh on every render. The button calls the base class's Button0Click, and the
 * grid instance is handed back to the base class in datagrid0.
 */
#nullable disable
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Radzen.Blazor;
using WaveDiagnosticTool.Models;

namespace WaveDiagnosticTool.Pages;

[Layout(typeof(Shared.MainLayout))]
[Route("/device-list")]
public class DeviceList : DeviceListComponent
{
    #region Class Methods

    /// <summary>
    /// Builds the page as one flat sequence of frames. Each open call must be matched by a close of
    /// the same kind, in reverse order. The sequence numbers are fixed literals that rise in source
    /// order, and Blazor uses them to pair frames between renders, so reusing or computing them
    /// makes the diff mismatch elements.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The fragment gets its own builder. AddAttribute takes an object, which is why the lambda
        // is cast to RenderFragment.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Device list")));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n");
        builder.OpenComponent<RadzenContent>(4);
        builder.AddComponentParameter(5, "Container", "main");
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<RadzenHeading>(7);
            content.AddComponentParameter(8, "Size", "H1");
            content.AddComponentParameter(9, "Text", "Device list");
            content.CloseComponent();
            content.AddMarkupContent(10, "\n    ");

            content.OpenElement(11, "div");
            content.AddAttribute(12, "class", "row");
            content.OpenElement(13, "div");
            content.AddAttribute(14, "class", "col-md-12");
            content.OpenComponent<RadzenDataGrid<OfflineDevice>>(15);
            content.AddComponentParameter(16, "AllowColumnPicking", false);
            content.AddComponentParameter(17, "AllowColumnReorder", true);
            content.AddComponentParameter(18, "AllowColumnResize", true);
            content.AddComponentParameter(19, "AllowSorting", true);
            // The grid gets the current value of OfflineDevices on each render, so a new
            // collection assigned in the base class appears the next time this page renders.
            content.AddComponentParameter(20, "Data", OfflineDevices);
            content.AddComponentParameter(21, "Style", "height: 486.00000762939453px");
            content.AddAttribute(22, "Columns", (RenderFragment)(columns =>
            {
                columns.OpenComponent<RadzenDataGridColumn<OfflineDevice>>(23);
                // Property strings are matched against OfflineDevice members by name at runtime,
                // so renaming a model property without changing the string here is not caught at
                // compile time.
                columns.AddComponentParameter(24, "Property", "Name");
                columns.AddComponentParameter(25, "Title", "Name");
                columns.CloseComponent();
                columns.AddMarkupContent(26, "\n            ");
                columns.OpenComponent<RadzenDataGridColumn<OfflineDevice>>(27);
                columns.AddComponentParameter(28, "Property", "ServerName");
                columns.AddComponentParameter(29, "Title", "Server Name");
                columns.CloseComponent();
                columns.AddMarkupContent(30, "\n            ");
                columns.OpenComponent<RadzenDataGridColumn<OfflineDevice>>(31);
                // G is the general date and time pattern: short date followed by long time, in the
                // culture that is current while the page renders.
                columns.AddComponentParameter(32, "FormatString", "{0:G}");
                columns.AddComponentParameter(33, "Property", "DateTime");
                columns.AddComponentParameter(34, "Title", "Date Time");
                columns.CloseComponent();
                columns.AddMarkupContent(35, "\n            ");
                columns.OpenComponent<RadzenDataGridColumn<OfflineDevice>>(36);
                columns.AddComponentParameter(37, "Property", "HasBeenReported");
                columns.AddComponentParameter(38, "Title", "Has Been Reported");
                columns.CloseComponent();
                columns.AddMarkupContent(39, "\n            ");
                columns.OpenComponent<RadzenDataGridColumn<OfflineDevice>>(40);
                columns.AddComponentParameter(41, "Property", "Status");
                columns.AddComponentParameter(42, "Title", "Status");
                columns.CloseComponent();
                columns.AddMarkupContent(43, "\n            ");
                columns.OpenComponent<RadzenDataGridColumn<OfflineDevice>>(44);
                columns.AddComponentParameter(45, "Property", "SystemName");
                columns.AddComponentParameter(46, "Title", "System Name");
                columns.CloseComponent();
            }));
            // This runs when the grid instance is attached, so datagrid0 is still null until the
            // first render has finished, and base-class code that uses it during initialization
            // must expect null.
            content.AddComponentReferenceCapture(47, value => datagrid0 = (RadzenDataGrid<OfflineDevice>)value);
            content.CloseComponent();
            content.CloseElement();
            content.CloseElement();
            content.AddMarkupContent(48, "\n    ");

            content.OpenElement(49, "div");
            content.AddAttribute(50, "class", "row");
            // An empty ten-column cell pushes the one-column button cell toward the right of the
            // twelve-column row.
            content.AddMarkupContent(51, "<div class=\"col-md-10\"></div>\n      ");
            content.OpenElement(52, "div");
            content.AddAttribute(53, "class", "col-md-1");
            content.OpenComponent<RadzenButton>(54);
            content.AddComponentParameter(55, "Icon", "autorenew");
            content.AddComponentParameter(56, "Style", "margin-bottom: ; margin-top: 5px; width: 154px");
            content.AddComponentParameter(57, "Text", "Reload");
            // With this page as the receiver, Blazor re-renders it after Button0Click returns, so
            // any change the handler makes to OfflineDevices shows up once it finishes.
            content.AddComponentParameter(58, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, Button0Click));
            content.CloseComponent();
            content.CloseElement();
            content.CloseElement();
        }));
        builder.CloseComponent();
    }

    #endregion

}
