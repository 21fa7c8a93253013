/*
 * Lays out a connection manager in two bordered panels. The first holds a grid of saved Connection
 * entries, a Delete button and a status label. The second is a form for hostname, user and
 * password, with a Save button and its own result label. All data and handlers live in the base
 * class EditConnectionsComponent, and each input writes back into hostname, user or password
 * through its ValueChanged callback. The Save handler therefore works from those fields rather
 * than from the inputs, and messages set in lblStatus or lblSave appear once the page renders
 * again.
 */
#nullable enable
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Radzen;
using Radzen.Blazor;
using WaveDiagnosticTool.Models;

namespace WaveDiagnosticTool.Pages;

[Layout(typeof(Shared.MainLayout))]
[Route("/edit-connections")]
public class EditConnections : EditConnectionsComponent
{
    #region Class Methods

    /// <summary>
    /// The nested RenderFragment lambdas share one numbering space, with sequence numbers running
    /// from 0 to 126 in source order across all of them. They must stay unique literal constants,
    /// because Blazor's diff pairs old and new frames by these numbers.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Edit connections")));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n");
        builder.OpenComponent<RadzenContent>(4);
        builder.AddComponentParameter(5, "Container", "main");
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<RadzenHeading>(7);
            content.AddComponentParameter(8, "Size", "H1");
            content.AddComponentParameter(9, "Text", "Edit connections");
            content.CloseComponent();
            content.AddMarkupContent(10, "\n    ");

            content.OpenElement(11, "div");
            content.AddAttribute(12, "class", "row");
            content.OpenElement(13, "div");
            content.AddAttribute(14, "class", "col-md-12");
            // Each fieldset sits in its own full-width row, which gives the existing connections
            // and the add form separate panels.
            content.OpenComponent<RadzenFieldset>(15);
            content.AddComponentParameter(16, "Text", "Connections");
            content.AddAttribute(17, "ChildContent", (RenderFragment)(connections =>
            {
                connections.OpenElement(18, "div");
                connections.AddAttribute(19, "class", "row");
                connections.OpenElement(20, "div");
                connections.AddAttribute(21, "class", "col-md-12");
                connections.OpenComponent<RadzenDataGrid<Connection>>(22);
                // DiagnosticConnections is read on every render, so replacing it in the base class
                // shows in the grid once this page renders again.
                connections.AddComponentParameter(23, "Data", DiagnosticConnections);
                connections.AddComponentParameter(24, "Style", "height: 317.2857360839844px; margin-bottom: 5px");
                // RowClick hands its handler a DataGridRowMouseEventArgs that wraps the clicked
                // row, while RowSelect below hands its handler the Connection itself. The two go
                // to separate handlers in the base class.
                connections.AddComponentParameter(25, "RowClick",
                    EventCallback.Factory.Create<DataGridRowMouseEventArgs<Connection>>(this, DatagridConnectionsRowClick));
                connections.AddComponentParameter(26, "RowSelect",
                    EventCallback.Factory.Create<Connection>(this, DatagridConnectionsRowSelect));
                connections.AddAttribute(27, "Columns", (RenderFragment)(columns =>
                {
                    columns.OpenComponent<RadzenDataGridColumn<Connection>>(28);
                    // FriendlyName and Hostname are looked up on Connection by name when the grid
                    // runs, so renaming either one in the model needs the same rename here.
                    columns.AddComponentParameter(29, "Property", "FriendlyName");
                    columns.AddComponentParameter(30, "Title", "Name");
                    columns.CloseComponent();
                    columns.AddMarkupContent(31, "\n                    ");
                    columns.OpenComponent<RadzenDataGridColumn<Connection>>(32);
                    columns.AddComponentParameter(33, "Property", "Hostname");
                    columns.AddComponentParameter(34, "Title", "Hostname");
                    columns.CloseComponent();
                }));
                // datagridConnections is filled when the grid instance is attached and stays null
                // until the first render finishes.
                connections.AddComponentReferenceCapture(35, value => datagridConnections = (RadzenDataGrid<Connection>)value);
                connections.CloseComponent();
                connections.CloseElement();
                connections.CloseElement();
                connections.AddMarkupContent(36, "\n            ");

                // This row has its own top margin so the Delete button and status label sit apart
                // from the grid above.
                connections.OpenElement(37, "div");
                connections.AddAttribute(38, "style", "margin-top: 15px");
                connections.AddAttribute(39, "class", "row");
                connections.OpenElement(40, "div");
                connections.AddAttribute(41, "class", "col-md-12");
                connections.OpenComponent<RadzenButton>(42);
                connections.AddComponentParameter(43, "Style", "background-color: #ec3b15; width: 85px");
                connections.AddComponentParameter(44, "Text", "Delete");
                // Delete shows no confirmation here. The guard against an empty selection lives
                // in DeleteConnection.
                connections.AddComponentParameter(45, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, Button1Click));
                connections.CloseComponent();
                connections.AddMarkupContent(46, "\n                ");
                connections.OpenComponent<RadzenLabel>(47);
                connections.AddComponentParameter(48, "Style", "margin-left: 5px");
                // While lblStatus is null, the coalescing gives the label an empty string, so it
                // renders blank until a status message is set.
                connections.AddComponentParameter(49, "Text", lblStatus ?? "");
                connections.CloseComponent();
                connections.CloseElement();
                connections.CloseElement();
            }));
            content.CloseComponent();
            content.CloseElement();
            content.CloseElement();
            content.AddMarkupContent(50, "\n    ");

            content.OpenElement(51, "div");
            content.AddAttribute(52, "class", "row");
            content.OpenElement(53, "div");
            content.AddAttribute(54, "class", "col-md-12");
            content.OpenComponent<RadzenFieldset>(55);
            content.AddComponentParameter(56, "Text", "Add connection");
            content.AddAttribute(57, "ChildContent", (RenderFragment)(add =>
            {
                add.OpenElement(58, "div");
                add.AddAttribute(59, "class", "row");
                add.OpenElement(60, "div");
                add.AddAttribute(61, "class", "col-md-2");
                add.OpenComponent<RadzenLabel>(62);
                add.AddComponentParameter(63, "Text", "Hostname or IP");
                add.CloseComponent();
                add.CloseElement();
                add.AddMarkupContent(64, "\n              ");
                add.OpenElement(65, "div");
                add.AddAttribute(66, "class", "col-md-10");
                add.OpenComponent<RadzenTextBox>(67);
                add.AddComponentParameter(68, "Style", "width: 250px");
                add.AddComponentParameter(69, "Name", "Textbox0");
                // Value, ValueChanged and ValueExpression together form a two-way binding: the box
                // shows hostname, each committed edit writes back to it, and the expression
                // identifies the field for form validation.
                add.AddComponentParameter(70, "Value", hostname);
                // Because this page is the callback's receiver, every write to hostname also
                // triggers a re-render of the page.
                add.AddComponentParameter(71, "ValueChanged", EventCallback.Factory.Create<string>(this, value => hostname = value));
                add.AddComponentParameter(72, "ValueExpression", (Expression<Func<string>>)(() => hostname));
                add.CloseComponent();
                add.CloseElement();
                add.CloseElement();
                add.AddMarkupContent(73, "\n            ");

                add.OpenElement(74, "div");
                add.AddAttribute(75, "style", "margin-top: 5px");
                add.AddAttribute(76, "class", "row");
                add.OpenElement(77, "div");
                add.AddAttribute(78, "class", "col-md-2");
                add.OpenComponent<RadzenLabel>(79);
                add.AddComponentParameter(80, "Text", "User:");
                add.CloseComponent();
                add.CloseElement();
                add.AddMarkupContent(81, "\n              ");
                add.OpenElement(82, "div");
                add.AddAttribute(83, "class", "col-md-10");
                add.OpenComponent<RadzenTextBox>(84);
                // The placeholder is display text only. An empty box leaves user empty or null,
                // and nothing in this render tree puts a value in its place.
                add.AddComponentParameter(85, "Placeholder", "Leave empty for default");
                add.AddComponentParameter(86, "Style", "width: 250px");
                add.AddComponentParameter(87, "Name", "Textbox2");
                add.AddComponentParameter(88, "Value", user);
                add.AddComponentParameter(89, "ValueChanged", EventCallback.Factory.Create<string>(this, value => user = value));
                add.AddComponentParameter(90, "ValueExpression", (Expression<Func<string>>)(() => user));
                add.CloseComponent();
                add.CloseElement();
                add.CloseElement();
                add.AddMarkupContent(91, "\n            ");

                add.OpenElement(92, "div");
                add.AddAttribute(93, "style", "margin-top: 5px");
                add.AddAttribute(94, "class", "row");
                add.OpenElement(95, "div");
                add.AddAttribute(96, "class", "col-md-2");
                add.OpenComponent<RadzenLabel>(97);
                add.AddComponentParameter(98, "Text", "Password:");
                add.CloseComponent();
                add.CloseElement();
                add.AddMarkupContent(99, "\n              ");
                add.OpenElement(100, "div");
                add.AddAttribute(101, "class", "col-md-10");
                // RadzenPassword masks the typed characters on screen, but it binds password in
                // the same way as the text boxes above, so the field holds the string exactly as
                // entered.
                add.OpenComponent<RadzenPassword>(102);
                add.AddComponentParameter(103, "Placeholder", "Leave empty for default");
                add.AddComponentParameter(104, "Style", "width: 250px");
                add.AddComponentParameter(105, "Name", "Password0");
                add.AddComponentParameter(106, "Value", password);
                add.AddComponentParameter(107, "ValueChanged", EventCallback.Factory.Create<string>(this, value => password = value));
                add.AddComponentParameter(108, "ValueExpression", (Expression<Func<string>>)(() => password));
                add.CloseComponent();
                add.CloseElement();
                add.CloseElement();
                add.AddMarkupContent(109, "\n            ");

                add.OpenElement(110, "div");
                add.AddAttribute(111, "class", "row");
                add.OpenElement(112, "div");
                add.AddAttribute(113, "class", "col-md-12");
                add.OpenComponent<RadzenButton>(114);
                add.AddComponentParameter(115, "Style", "background-color: rgb(93, 191, 116); color: rgb(255, 255, 255); margin-right: 5px; width: 83px");
                add.AddComponentParameter(116, "Text", "Connect");
                add.AddComponentParameter(117, "Visible", false);
                add.CloseComponent();
                add.AddMarkupContent(118, "\n                ");
                add.OpenComponent<RadzenButton>(119);
                add.AddComponentParameter(120, "Style", "background-color: rgb(93, 191, 116); color: rgb(255, 255, 255); width: 83px");
                add.AddComponentParameter(121, "Text", "Save");
                // BtnSaveNewConnectionClick runs with whatever hostname, user and password hold at
                // click time. This tree does no validation before calling it.
                add.AddComponentParameter(122, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, BtnSaveNewConnectionClick));
                add.CloseComponent();
                add.AddMarkupContent(123, "\n                ");
                add.OpenComponent<RadzenLabel>(124);
                add.AddComponentParameter(125, "Style", "margin-left: 5px");
                // Shows the save outcome from lblSave, or nothing while that value is null.
                add.AddComponentParameter(126, "Text", lblSave ?? "");
                add.CloseComponent();
                add.CloseElement();
                add.CloseElement();
            }));
            content.CloseComponent();
            content.CloseElement();
            content.CloseElement();
        }));
        builder.CloseComponent();
    }

    #endregion

}
