/*
 * Builds the settings page as a render tree: a page title, a heading, three fieldsets (data
 * collection, general settings, email settings), and a Save row with a status label. Every input
 * reads a field on the component and writes the user's edit back through a Value, ValueChanged and
 * ValueExpression triple. Named handlers receive change, hover and click events. Nothing here
 * loads, saves or checks a value; the tree only mirrors the fields and passes edits and events on.
 * One flag hides all three fieldsets together, and several label and textbox visibility flags are
 * shared by rows that have nothing else in common.
 */
#pragma warning disable 1591

namespace WaveDiagnosticTool.Pages
{
    #line hidden
    /// <summary>
    /// The router reads the route attribute to serve this page at /settings, and the layout
    /// attribute renders the page inside MainLayout. A link that still points at /settings stops
    /// resolving if the route string here changes.
    /// </summary>
    [global::Microsoft.AspNetCore.Components.RouteAttribute("/settings")]
    [global::Microsoft.AspNetCore.Components.LayoutAttribute(typeof(global::WaveDiagnosticTool.Shared.MainLayout))]
    public class Settings : global::WaveDiagnosticTool.Pages.SettingsComponent
    {
        #pragma warning disable 1998
        /// <summary>
        /// The framework calls this on every render and diffs the result against the previous tree,
        /// matching frames by the integer sequence number passed first to each call. These numbers
        /// have to stay constant literals, unique and increasing through the method. A new element
        /// needs a fresh number. Renumbering existing frames makes the diff treat them as new, so
        /// their inputs are recreated and can lose focus or text the user has typed but not yet
        /// committed.
        /// </summary>
        protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // PageTitle takes its text as child content, not as a parameter, so the literal title
            // is supplied through a render fragment.
            __builder.OpenComponent<global::Microsoft.AspNetCore.Components.Web.PageTitle>(0);
            // The fragment lambda gets its own builder parameter, __builder2. Content inside a
            // fragment has to be written to that parameter and not to the outer __builder, because
            // the hosting component runs the fragment later while it renders.
            __builder.AddAttribute(1, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.AddContent(2, "Settings");
            }
            ));
            // Every OpenComponent and OpenElement needs a matching close in the right order before
            // a sibling is added. An unbalanced pair nests everything after it under the wrong
            // parent.
            __builder.CloseComponent();
            // A whitespace-only text node between the title and the page body. It keeps a CR LF
            // pair, while the later whitespace nodes use LF alone; neither affects layout beyond
            // inline spacing.
            __builder.AddMarkupContent(3, "\r\n");
            // Everything visible on the page except the title is child content of this
            // RadzenContent, so its closing call is the last builder call in the method.
            __builder.OpenComponent<global::Radzen.Blazor.RadzenContent>(4);
            __builder.AddComponentParameter(5, "Container", "main");
            // This fragment holds the heading, the row that wraps the first two fieldsets and the
            // nested email row, and the Save row. It runs each time RadzenContent renders its
            // child content.
            __builder.AddAttribute(6, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<global::Radzen.Blazor.RadzenHeading>(7);
                __builder2.AddComponentParameter(8, "Size", "H1");
                __builder2.AddComponentParameter(9, "Text", "Settings");
                __builder2.CloseComponent();
                // Whitespace nodes such as this one only separate siblings in the markup. Removing
                // them can change the spacing between inline elements, but the grid layout stays
                // the same.
                __builder2.AddMarkupContent(10, "\n    ");
                // The row and col-md-12 divs opened here stay open across the Data collection
                // fieldset, the General settings fieldset and the nested email row. They are
                // closed by the last two of the four CloseElement calls that follow the email
                // fieldset.
                __builder2.OpenElement(11, "div");
                __builder2.AddAttribute(12, "class", "row");
                __builder2.OpenElement(13, "div");
                __builder2.AddAttribute(14, "class", "col-md-12");
                // The Text parameter becomes the fieldset's legend. The rows inside are supplied
                // as ChildContent further down, after Visible.
                __builder2.OpenComponent<global::Radzen.Blazor.RadzenFieldset>(15);
                __builder2.AddComponentParameter(16, "Text", "Data collection");
                // The Data collection fieldset renders only while fieldsetconnectionWVisible is
                // true. The General settings and Email settings fieldsets read the same flag, so
                // setting it to false hides all three at once and leaves only the heading and the
                // Save row on the page.
                __builder2.AddComponentParameter(17, "Visible", 
#nullable restore
#line 13 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                           fieldsetconnectionWVisible

#line default
#line hidden
#nullable disable
                );
                // This fragment runs when the fieldset renders its content, so the fields it reads
                // are sampled at that moment and again on every later render of the fieldset.
                __builder2.AddAttribute(18, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    // These limits belong to the two numeric fields below. Both fields are labelled
                    // in hours and share minHours, so changing it moves the bound of both at once.
                    int maxTimeoutHours = 24;
                    // These limits are locals of the fragment lambda. They are created again on
                    // each render, and no handler on SettingsComponent can read them, so any bound
                    // checked there is a separate value that has to be kept equal to these by
                    // hand.
                    int minHours = 1;
                    int maxNoRecordingHours = 72;

#line default
#line hidden
#nullable disable
                    // Each settings row uses the grid classes: a two-column label cell and a
                    // ten-column input cell at md, lg and xl widths, with 6px of padding above.
                    // Below the md breakpoint the classes set no column width, so the two cells
                    // stack.
                    __builder3.OpenElement(19, "div");
                    __builder3.AddAttribute(20, "style", "padding-top: 6px");
                    __builder3.AddAttribute(21, "class", "row");
                    __builder3.OpenElement(22, "div");
                    __builder3.AddAttribute(23, "class", "col-md-2 col-lg-2 col-xl-2");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenLabel>(24);
                    __builder3.AddComponentParameter(25, "Style", "font-size: 16px; font-weight: 500; line-height: ");
                    // The connection user label takes both its text and its visibility from
                    // fields. lblConnectionUserVisible also controls the License key, App Port,
                    // App Password, SMTP port, Username and Password labels, so toggling it shows
                    // or hides all seven together.
                    __builder3.AddComponentParameter(26, "Text", 
#nullable restore
#line 18 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                                  lblConnectionUserText

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(27, "Visible", 
#nullable restore
#line 18 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                                                                             lblConnectionUserVisible

#line default
#line hidden
#nullable disable
                    );
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(28, "\n              ");
                    __builder3.OpenElement(29, "div");
                    __builder3.AddAttribute(30, "class", "col-md-10 col-lg-10 col-xl-10");
                    // The user name textbox carries both a named Change handler and a two-way
                    // binding. Both receive the committed string, so the handler does not need to
                    // read the field to learn the new value.
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenTextBox>(31);
                    __builder3.AddComponentParameter(32, "Style", "width: 266px");
                    // txbConnectionUserNameVisible also controls the License key, App Port and
                    // SMTP Username textboxes. Hiding this box hides those three as well, while
                    // their labels follow lblConnectionUserVisible.
                    __builder3.AddComponentParameter(33, "Visible", 
#nullable restore
#line 20 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                  txbConnectionUserNameVisible

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(34, "Name", "TxbConnectionUserName");
                    __builder3.AddComponentParameter(35, "Change", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, 
#nullable restore
#line 20 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                       TxbConnectionUserNameChange

#line default
#line hidden
#nullable disable
                    ));
                    // Value pushes txbConnectionUserNameText into the box on each render. The
                    // ValueChanged callback writes the user's text back to the field, and
                    // ValueExpression names that field so form validation can identify it. All
                    // three have to point at the same field or the binding splits apart.
                    __builder3.AddComponentParameter(36, "Value", 
#nullable restore
#line 20 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                       txbConnectionUserNameText

#line default
#line hidden
#nullable disable
                    );
                    // The current field value is passed to CreateInferredEventCallback only to fix
                    // the callback's type argument to string. The assignment itself runs when the
                    // textbox raises ValueChanged. Because the receiver is this component, the
                    // framework handles the event through it, which for a ComponentBase-derived
                    // page brings a re-render afterwards.
                    __builder3.AddComponentParameter(37, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => txbConnectionUserNameText = __value, txbConnectionUserNameText)));
                    // TypeCheck only fixes the expression's static type as a function returning
                    // string. The lambda does not run here; the textbox can inspect it to learn
                    // which member it is bound to.
                    __builder3.AddComponentParameter(38, "ValueExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<string>>>(() => txbConnectionUserNameText));
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(39, "\n            ");
                    __builder3.OpenElement(40, "div");
                    __builder3.AddAttribute(41, "style", "padding-top: 6px");
                    __builder3.AddAttribute(42, "class", "row");
                    __builder3.OpenElement(43, "div");
                    __builder3.AddAttribute(44, "class", "col-md-2 col-lg-2 col-xl-2");
                    // The connection password label reads lblConnectionPasswordText and
                    // lblConnectionPasswordVisible. That visibility flag also controls the Timeout
                    // before device offline, No recording alert and Send summary report labels.
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenLabel>(45);
                    __builder3.AddComponentParameter(46, "Style", "font-size: 16px; font-weight: 500; line-height: ");
                    __builder3.AddComponentParameter(47, "Text", 
#nullable restore
#line 23 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                                      lblConnectionPasswordText

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(48, "Visible", 
#nullable restore
#line 23 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                                                                                    lblConnectionPasswordVisible

#line default
#line hidden
#nullable disable
                    );
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(49, "\n              ");
                    __builder3.OpenElement(50, "div");
                    __builder3.AddAttribute(51, "class", "col-md-10 col-lg-10 col-xl-10");
                    // Unlike the user name textbox, this password input has no Visible parameter,
                    // so it stays on screen even when the flags hide the label beside it.
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenPassword>(52);
                    __builder3.AddComponentParameter(53, "Style", "width: 266px");
                    __builder3.AddComponentParameter(54, "Name", "TxbConnectionPassword");
                    // TxbConnectionPasswordChange receives the committed password as its string
                    // argument, while the binding below stores the same text in
                    // txbConnectionPasswordText.
                    __builder3.AddComponentParameter(55, "Change", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, 
#nullable restore
#line 25 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                           TxbConnectionPasswordChange

#line default
#line hidden
#nullable disable
                    ));
                    __builder3.AddComponentParameter(56, "TItem", "string");
                    __builder3.AddComponentParameter(57, "Value", 
#nullable restore
#line 25 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                                       txbConnectionPasswordText

#line default
#line hidden
#nullable disable
                    );
                    // The same binding pattern as the user name box, pointed at
                    // txbConnectionPasswordText. The callback's type is string, matching the Value
                    // given to the password input.
                    __builder3.AddComponentParameter(58, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => txbConnectionPasswordText = __value, txbConnectionPasswordText)));
                    __builder3.AddComponentParameter(59, "ValueExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<string>>>(() => txbConnectionPasswordText));
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(60, "\n            ");
                    __builder3.OpenElement(61, "div");
                    __builder3.AddAttribute(62, "style", "padding-top: 6px");
                    __builder3.AddAttribute(63, "class", "row");
                    __builder3.OpenElement(64, "div");
                    __builder3.AddAttribute(65, "class", "col-md-2 col-lg-2 col-xl-2");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenLabel>(66);
                    // This label has fixed text but borrows lblConnectionPasswordVisible, so it is
                    // shown or hidden together with the connection password label rather than with
                    // its own numeric input.
                    __builder3.AddComponentParameter(67, "Style", "font-size: 16px; font-weight: 500; line-height: ; vertical-align: text-bottom");
                    __builder3.AddComponentParameter(68, "Text", "Timeout before device offline");
                    __builder3.AddComponentParameter(69, "Visible", 
#nullable restore
#line 28 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                                  lblConnectionPasswordVisible

#line default
#line hidden
#nullable disable
                    );
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(70, "\n              ");
                    __builder3.OpenElement(71, "div");
                    __builder3.AddAttribute(72, "class", "col-md-10 col-lg-10 col-xl-10");
                    // The offline-timeout numeric takes maxTimeoutHours and minHours as its limits
                    // and two-way binds timeoutDeviceOffline as an int. Edits are written straight
                    // into the field by the ValueChanged callback.
                    global::__Blazor.WaveDiagnosticTool.Pages.Settings.TypeInference.CreateRadzenNumeric_0(__builder3, 73, 74, 
#nullable restore
#line 29 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                    false

#line default
#line hidden
#nullable disable
                    , 75, 
#nullable restore
#line 29 "/home/runner/work/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                 maxTimeoutHours

#line default
#line hidden
#nullable disable
                    , 76, 
#nullable restore
#line 29 "/home/runner/work/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                     minHours

#line default
#line hidden
#nullable disable
                    , 77, "margin-right: 5px; padding-right: ; width: 265px", 78, "Numeric0", 79, 
#nullable restore
#line 29 "/home/runner/work/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                              timeoutDeviceOffline

#line default
#line hidden
#nullable disable
                    , 80, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => timeoutDeviceOffline = __value, timeoutDeviceOffline)), 81, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<int>>>(() => timeoutDeviceOffline));
                    // The unit label sits in the same ten-column cell as the numeric, after a
                    // whitespace node, and has no visibility flag. It stays visible whatever the
                    // flags say.
                    __builder3.AddMarkupContent(82, "\n                ");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenLabel>(83);
                    __builder3.AddComponentParameter(84, "Text", "(hours)");
                    __builder3.CloseComponent();
                    // These two calls close the input cell and then the row of the offline timeout
                    // line, in that order.
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(85, "\n            ");
                    __builder3.OpenElement(86, "div");
                    __builder3.AddAttribute(87, "style", "padding-top: 6px");
                    __builder3.AddAttribute(88, "class", "row");
                    __builder3.OpenElement(89, "div");
                    __builder3.AddAttribute(90, "class", "col-md-2 col-lg-2 col-xl-2");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenLabel>(91);
                    __builder3.AddComponentParameter(92, "Style", "font-size: 16px; font-weight: 500; line-height: ");
                    // No recording alert is another fixed label tied to
                    // lblConnectionPasswordVisible. Its numeric input, which binds
                    // timeOfNoRecordings, is set up by the call below.
                    __builder3.AddComponentParameter(93, "Text", "No recording alert");
                    __builder3.AddComponentParameter(94, "Visible", 
#nullable restore
#line 31 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                                  lblConnectionPasswordVisible

#line default
#line hidden
#nullable disable
                    );
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(95, "\n              ");
                    __builder3.OpenElement(96, "div");
                    __builder3.AddAttribute(97, "class", "col-md-10 col-lg-10 col-xl-10");
                    // Same numeric setup as the offline timeout, but with maxNoRecordingHours. The
                    // alert window can go up to 72 where the offline timeout stops at 24.
                    global::__Blazor.WaveDiagnosticTool.Pages.Settings.TypeInference.CreateRadzenNumeric_1(__builder3, 98, 99, 
#nullable restore
#line 32 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                    false

#line default
#line hidden
#nullable disable
                    , 100, 
#nullable restore
#line 32 "/home/runner/work/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                 maxNoRecordingHours

#line default
#line hidden
#nullable disable
                    , 101, 
#nullable restore
#line 32 "/home/runner/work/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                     minHours

#line default
#line hidden
#nullable disable
                    , 102, "margin-right: 5px; padding-right: ; width: 265px", 103, "Numeric1", 104, 
#nullable restore
#line 32 "/home/runner/work/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                              timeOfNoRecordings

#line default
#line hidden
#nullable disable
                    , 105, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => timeOfNoRecordings = __value, timeOfNoRecordings)), 106, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<int>>>(() => timeOfNoRecordings));
                    // The second (hours) label follows the same pattern as the first: it shares
                    // the input cell and has no Visible flag.
                    __builder3.AddMarkupContent(107, "\n                ");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenLabel>(108);
                    __builder3.AddComponentParameter(109, "Text", "(hours)");
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(110, "\n            ");
                    __builder3.OpenElement(111, "div");
                    __builder3.AddAttribute(112, "style", "padding-top: 6px");
                    __builder3.AddAttribute(113, "class", "row");
                    __builder3.OpenElement(114, "div");
                    __builder3.AddAttribute(115, "class", "col-md-2 col-lg-2 col-xl-2");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenLabel>(116);
                    __builder3.AddComponentParameter(117, "Style", "font-size: 16px; font-weight: 500; line-height: ");
                    // The summary report row puts two inputs in one cell, a day dropdown and a
                    // time picker. Its label again follows lblConnectionPasswordVisible.
                    __builder3.AddComponentParameter(118, "Text", "Send summary report");
                    __builder3.AddComponentParameter(119, "Visible", 
#nullable restore
#line 34 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                                  lblConnectionPasswordVisible

#line default
#line hidden
#nullable disable
                    );
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(120, "\n              ");
                    __builder3.OpenElement(121, "div");
                    __builder3.AddAttribute(122, "class", "col-md-10 col-lg-10 col-xl-10");
                    // The dropdown is typed to int. Each item in DaysOfWeek has to expose a Name
                    // property, shown as its text, and a Value property, read as the int stored in
                    // SelectedDayValue. For example, picking an item whose Value is 3 assigns 3 to
                    // SelectedDayValue and re-renders the page.
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenDropDown<int>>(123);
                    __builder3.AddComponentParameter(124, "Data", 
#nullable restore
#line 35 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                     DaysOfWeek

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(125, "Placeholder", "Select day");
                    __builder3.AddComponentParameter(126, "Style", "margin-right: 5px; width: 265px");
                    __builder3.AddComponentParameter(127, "TextProperty", "Name");
                    __builder3.AddComponentParameter(128, "ValueProperty", "Value");
                    __builder3.AddComponentParameter(129, "Name", "Dropdown0");
                    // SelectedDayValue is boxed to object for the Value parameter, so even a zero
                    // is passed as a real value. When it holds a number that no item's Value
                    // matches, the dropdown has no item to mark as selected.
                    __builder3.AddComponentParameter(130, "Value", (object)(
#nullable restore
#line 35 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                    SelectedDayValue

#line default
#line hidden
#nullable disable
                    ));
                    // The callback is created as EventCallback of int, so the item's Value has to
                    // be an int for the assignment to SelectedDayValue to succeed.
                    __builder3.AddComponentParameter(131, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => SelectedDayValue = __value, SelectedDayValue)));
                    __builder3.AddComponentParameter(132, "ValueExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<int>>>(() => SelectedDayValue));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(133, "\n                ");
                    // The time picker binds reportTime as a DateTime and is given the format
                    // HH:mm, a 24-hour hours-and-minutes pattern, so only the time of day shows. A
                    // DateTime always carries a date part as well, and that date stays in the
                    // field whatever the picker displays. The sequence numbers and values are
                    // passed to the helper as alternating pairs.
                    global::__Blazor.WaveDiagnosticTool.Pages.Settings.TypeInference.CreateRadzenDatePicker_2(__builder3, 134, 135, 
#nullable restore
#line 37 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                        false

#line default
#line hidden
#nullable disable
                    , 136, "HH:mm", 137, "Select time", 138, 
#nullable restore
#line 37 "/home/runner/work/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                       true

#line default
#line hidden
#nullable disable
                    , 139, "width: 200px", 140, 
#nullable restore
#line 37 "/home/runner/work/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                              true

#line default
#line hidden
#nullable disable
                    , 141, "Datepicker0", 142, 
#nullable restore
#line 37 "/home/runner/work/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                                                        reportTime

#line default
#line hidden
#nullable disable
                    , 143, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::System.DateTime>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => reportTime = __value, reportTime)), 144, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<global::System.DateTime>>>(() => reportTime));
                    // The first call closes the cell holding the dropdown and the time picker, and
                    // the second closes the summary report row. That row is the last one in the
                    // Data collection fieldset.
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                }
                ));
                // This closes the Data collection fieldset. Its child content ends here, so the
                // General settings fieldset that follows is a sibling inside the same col-md-12
                // div.
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(145, "\n        ");
                // General settings has no wrapping row of its own. It shares the outer row and
                // column with Data collection, and fieldsetconnectionWVisible again decides
                // whether it renders.
                __builder2.OpenComponent<global::Radzen.Blazor.RadzenFieldset>(146);
                __builder2.AddComponentParameter(147, "Text", "General settings");
                __builder2.AddComponentParameter(148, "Visible", 
#nullable restore
#line 43 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                           fieldsetconnectionWVisible

#line default
#line hidden
#nullable disable
                );
                __builder2.AddAttribute(149, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    // The first row of this fieldset has no padding-top style, unlike the rows
                    // after it, so it sits flush with the legend.
                    __builder3.OpenElement(150, "div");
                    __builder3.AddAttribute(151, "class", "row");
                    __builder3.OpenElement(152, "div");
                    __builder3.AddAttribute(153, "class", "col-md-2 col-lg-2 col-xl-2");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenLabel>(154);
                    __builder3.AddComponentParameter(155, "Style", "font-size: 16px; font-weight: 500; line-height: ");
                    // The Hardware ID label follows lblConnectionIPVisible. The SMTP Server label
                    // reads that flag too.
                    __builder3.AddComponentParameter(156, "Text", "Hardware ID");
                    __builder3.AddComponentParameter(157, "Visible", 
#nullable restore
#line 45 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                                 lblConnectionIPVisible

#line default
#line hidden
#nullable disable
                    );
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(158, "\n              ");
                    __builder3.OpenElement(159, "div");
                    __builder3.AddAttribute(160, "class", "col-md-10 col-lg-10 col-xl-10");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenTextBox>(161);
                    // With Disabled false and ReadOnly true, the hardware ID can be focused and
                    // selected but not typed into. The text shown comes from txbHardWareIDText as
                    // the component sets it.
                    __builder3.AddComponentParameter(162, "Disabled", 
#nullable restore
#line 47 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                        false

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(163, "ReadOnly", 
#nullable restore
#line 47 "/home/runner/work/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                 true

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(164, "Style", "width: 266px");
                    // txbConnectionServerNameVisible controls both this box and the SMTP Server
                    // host box, so the two are shown or hidden together.
                    __builder3.AddComponentParameter(165, "Visible", 
#nullable restore
#line 47 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                              txbConnectionServerNameVisible

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(166, "Name", "TxbHardWareID");
                    __builder3.AddComponentParameter(167, "Change", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, 
#nullable restore
#line 47 "/home/runner/work/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                           TxbHardWareIdChange

#line default
#line hidden
#nullable disable
                    ));
                    __builder3.AddComponentParameter(168, "Value", 
#nullable restore
#line 47 "/home/runner/work/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                                                txbHardWareIDText

#line default
#line hidden
#nullable disable
                    );
                    // The usual string binding, here on txbHardWareIDText. TxbHardWareIdChange is
                    // registered above as the named change handler for the same box.
                    __builder3.AddComponentParameter(169, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => txbHardWareIDText = __value, txbHardWareIDText)));
                    __builder3.AddComponentParameter(170, "ValueExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<string>>>(() => txbHardWareIDText));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(171, "\n                ");
                    // Each help icon has only a MouseEnter callback and no click handler. The
                    // callback carries an ElementReference to the hovered icon, which
                    // Icon0MouseEnter receives as its argument.
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenIcon>(172);
                    __builder3.AddComponentParameter(173, "Icon", "help_outline");
                    __builder3.AddComponentParameter(174, "Style", "display: inline-flex; font-size: 26px; height: ; line-height: 26px; margin-bottom: 2px; margin-left: 3px; text-align: left; vertical-align: middle; width: ");
                    __builder3.AddComponentParameter(175, "MouseEnter", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.ElementReference>(this, 
#nullable restore
#line 48 "/home/runner/work/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                              Icon0MouseEnter

#line default
#line hidden
#nullable disable
                    ));
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(176, "\n            ");
                    __builder3.OpenElement(177, "div");
                    __builder3.AddAttribute(178, "style", "padding-top: 6px");
                    __builder3.AddAttribute(179, "class", "row");
                    __builder3.OpenElement(180, "div");
                    __builder3.AddAttribute(181, "class", "col-md-2 col-lg-2 col-xl-2");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenLabel>(182);
                    __builder3.AddComponentParameter(183, "Style", "font-size: 16px; font-weight: 500; line-height: ");
                    __builder3.AddComponentParameter(184, "Text", "License key");
                    __builder3.AddComponentParameter(185, "Visible", 
#nullable restore
#line 51 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                                 lblConnectionUserVisible

#line default
#line hidden
#nullable disable
                    );
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(186, "\n              ");
                    __builder3.OpenElement(187, "div");
                    __builder3.AddAttribute(188, "class", "col-md-10 col-lg-10 col-xl-10");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenTextBox>(189);
                    // The right margin keeps a small gap between the license textbox and the
                    // status label placed after it in the same cell.
                    __builder3.AddComponentParameter(190, "Style", "margin-right: 5px; width: 266px");
                    __builder3.AddComponentParameter(191, "Visible", 
#nullable restore
#line 53 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                  txbConnectionUserNameVisible

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(192, "Name", "TxbLicenseText");
                    // TxbLicenseTextChange gets the committed license text, and the binding below
                    // also stores that text in txbLicenseText.
                    __builder3.AddComponentParameter(193, "Change", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, 
#nullable restore
#line 53 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                   TxbLicenseTextChange

#line default
#line hidden
#nullable disable
                    ));
                    __builder3.AddComponentParameter(194, "Value", 
#nullable restore
#line 53 "/home/runner/work/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                                txbLicenseText

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(195, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => txbLicenseText = __value, txbLicenseText)));
                    __builder3.AddComponentParameter(196, "ValueExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<string>>>(() => txbLicenseText));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(197, "\n                ");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenLabel>(198);
                    // lblLicenseStatusText is coalesced to an empty string, so before any status
                    // is set the label renders with empty text instead of receiving null.
                    __builder3.AddComponentParameter(199, "Text", 
#nullable restore
#line 55 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                       lblLicenseStatusText ?? ""

#line default
#line hidden
#nullable disable
                    );
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(200, "\n            ");
                    __builder3.OpenElement(201, "div");
                    __builder3.AddAttribute(202, "style", "padding-top: 6px");
                    __builder3.AddAttribute(203, "class", "row");
                    __builder3.OpenElement(204, "div");
                    __builder3.AddAttribute(205, "class", "col-md-2 col-lg-2 col-xl-2");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenLabel>(206);
                    __builder3.AddComponentParameter(207, "Style", "font-size: 16px; font-weight: 500; line-height: ");
                    __builder3.AddComponentParameter(208, "Text", "App Port");
                    __builder3.AddComponentParameter(209, "Visible", 
#nullable restore
#line 58 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                                 lblConnectionUserVisible

#line default
#line hidden
#nullable disable
                    );
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(210, "\n              ");
                    __builder3.OpenElement(211, "div");
                    __builder3.AddAttribute(212, "class", "col-md-10 col-lg-10 col-xl-10");
                    // The App Port box binds txbWebPortText as a string, not as a number. The
                    // field can therefore hold any text, including an empty string or non-digits,
                    // and turning it into a port number is left to the code that reads it.
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenTextBox>(213);
                    __builder3.AddComponentParameter(214, "Style", "width: 266px");
                    __builder3.AddComponentParameter(215, "Visible", 
#nullable restore
#line 60 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                  txbConnectionUserNameVisible

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(216, "Name", "Textbox0");
                    // Textbox0Change is the named handler for the App Port box and receives the
                    // committed text as its argument.
                    __builder3.AddComponentParameter(217, "Change", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, 
#nullable restore
#line 60 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                       Textbox0Change

#line default
#line hidden
#nullable disable
                    ));
                    __builder3.AddComponentParameter(218, "Value", 
#nullable restore
#line 60 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                               txbWebPortText

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(219, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => txbWebPortText = __value, txbWebPortText)));
                    __builder3.AddComponentParameter(220, "ValueExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<string>>>(() => txbWebPortText));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(221, "\n                ");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenIcon>(222);
                    __builder3.AddComponentParameter(223, "Icon", "help_outline");
                    __builder3.AddComponentParameter(224, "Style", "display: inline-flex; font-size: 26px; height: ; line-height: 26px; margin-bottom: 2px; margin-left: 3px; text-align: left; vertical-align: middle; width: ");
                    // Icon1MouseEnter receives the ElementReference of the App Port help icon when
                    // the pointer enters it.
                    __builder3.AddComponentParameter(225, "MouseEnter", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.ElementReference>(this, 
#nullable restore
#line 61 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                              Icon1MouseEnter

#line default
#line hidden
#nullable disable
                    ));
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(226, "\n            ");
                    __builder3.OpenElement(227, "div");
                    __builder3.AddAttribute(228, "style", "padding-top: 6px");
                    __builder3.AddAttribute(229, "class", "row");
                    __builder3.OpenElement(230, "div");
                    __builder3.AddAttribute(231, "class", "col-md-2 col-lg-2 col-xl-2");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenLabel>(232);
                    __builder3.AddComponentParameter(233, "Style", "font-size: 16px; font-weight: 500; line-height: ");
                    __builder3.AddComponentParameter(234, "Text", "App Password");
                    __builder3.AddComponentParameter(235, "Visible", 
#nullable restore
#line 64 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                                 lblConnectionUserVisible

#line default
#line hidden
#nullable disable
                    );
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(236, "\n              ");
                    __builder3.OpenElement(237, "div");
                    __builder3.AddAttribute(238, "class", "col-md-10 col-lg-10 col-xl-10");
                    // The App Password input, like the connection password, has no Visible
                    // parameter. It binds txbWebPasswordText and also reports each committed value
                    // to Password0Change.
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenPassword>(239);
                    __builder3.AddComponentParameter(240, "Style", "width: 266px");
                    __builder3.AddComponentParameter(241, "Name", "Password0");
                    __builder3.AddComponentParameter(242, "Change", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, 
#nullable restore
#line 66 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                           Password0Change

#line default
#line hidden
#nullable disable
                    ));
                    __builder3.AddComponentParameter(243, "Value", 
#nullable restore
#line 66 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                               txbWebPasswordText

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(244, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => txbWebPasswordText = __value, txbWebPasswordText)));
                    __builder3.AddComponentParameter(245, "ValueExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<string>>>(() => txbWebPasswordText));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(246, "\n                ");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenIcon>(247);
                    __builder3.AddComponentParameter(248, "Icon", "help_outline");
                    __builder3.AddComponentParameter(249, "Style", "display: inline-flex; font-size: 26px; height: ; line-height: 26px; margin-bottom: 2px; margin-left: 3px; text-align: left; vertical-align: middle; width: ");
                    // Icon2MouseEnter fires on hover over the help icon beside the App Password
                    // field.
                    __builder3.AddComponentParameter(250, "MouseEnter", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.ElementReference>(this, 
#nullable restore
#line 67 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                              Icon2MouseEnter

#line default
#line hidden
#nullable disable
                    ));
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(251, "\n        ");
                // The email settings sit in their own row and col-md-12 div, nested inside the
                // outer column that also holds the first two fieldsets.
                __builder2.OpenElement(252, "div");
                __builder2.AddAttribute(253, "class", "row");
                __builder2.OpenElement(254, "div");
                __builder2.AddAttribute(255, "class", "col-md-12");
                __builder2.OpenComponent<global::Radzen.Blazor.RadzenFieldset>(256);
                __builder2.AddComponentParameter(257, "Text", "Email settings");
                // The third fieldset to read fieldsetconnectionWVisible. Hiding it removes all the
                // email inputs and buttons, while the Save row below stays visible.
                __builder2.AddComponentParameter(258, "Visible", 
#nullable restore
#line 72 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                           fieldsetconnectionWVisible

#line default
#line hidden
#nullable disable
                );
                __builder2.AddAttribute(259, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenElement(260, "div");
                    __builder3.AddAttribute(261, "class", "row");
                    __builder3.OpenElement(262, "div");
                    __builder3.AddAttribute(263, "class", "col-md-2 col-lg-2 col-xl-2");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenLabel>(264);
                    __builder3.AddComponentParameter(265, "Style", "font-size: 16px; font-weight: 500; line-height: ");
                    __builder3.AddComponentParameter(266, "Text", "SMTP Server");
                    __builder3.AddComponentParameter(267, "Visible", 
#nullable restore
#line 74 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                                 lblConnectionIPVisible

#line default
#line hidden
#nullable disable
                    );
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(268, "\n                  ");
                    __builder3.OpenElement(269, "div");
                    __builder3.AddAttribute(270, "class", "col-md-10 col-lg-10 col-xl-10");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenTextBox>(271);
                    // Disabled and ReadOnly are both false, so the SMTP host box is editable,
                    // unlike the otherwise similar Hardware ID box.
                    __builder3.AddComponentParameter(272, "Disabled", 
#nullable restore
#line 76 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                        false

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(273, "ReadOnly", 
#nullable restore
#line 76 "/home/runner/work/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                 false

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(274, "Style", "width: 266px");
                    __builder3.AddComponentParameter(275, "Visible", 
#nullable restore
#line 76 "/home/runner/work/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                              txbConnectionServerNameVisible

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(276, "Name", "Textbox1");
                    __builder3.AddComponentParameter(277, "Change", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, 
#nullable restore
#line 76 "/home/runner/work/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                           Textbox1Change

#line default
#line hidden
#nullable disable
                    ));
                    __builder3.AddComponentParameter(278, "Value", 
#nullable restore
#line 76 "/home/runner/work/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                        txbSMTPServerHost

#line default
#line hidden
#nullable disable
                    );
                    // The usual string binding, here on txbSMTPServerHost. Textbox1Change is
                    // registered above as the named change handler for this box.
                    __builder3.AddComponentParameter(279, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => txbSMTPServerHost = __value, txbSMTPServerHost)));
                    __builder3.AddComponentParameter(280, "ValueExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<string>>>(() => txbSMTPServerHost));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(281, "\n                    ");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenIcon>(282);
                    __builder3.AddComponentParameter(283, "Icon", "help_outline");
                    __builder3.AddComponentParameter(284, "Style", "display: inline-flex; font-size: 26px; height: ; line-height: 26px; margin-bottom: 2px; margin-left: 3px; text-align: left; vertical-align: middle; width: ");
                    // Icon3MouseEnter receives the ElementReference of the SMTP Server help icon.
                    __builder3.AddComponentParameter(285, "MouseEnter", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.ElementReference>(this, 
#nullable restore
#line 77 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                              Icon3MouseEnter

#line default
#line hidden
#nullable disable
                    ));
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(286, "\n                ");
                    __builder3.OpenElement(287, "div");
                    __builder3.AddAttribute(288, "style", "padding-top: 6px");
                    __builder3.AddAttribute(289, "class", "row");
                    __builder3.OpenElement(290, "div");
                    __builder3.AddAttribute(291, "class", "col-md-2 col-lg-2 col-xl-2");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenLabel>(292);
                    __builder3.AddComponentParameter(293, "Style", "font-size: 16px; font-weight: 500; line-height: ");
                    __builder3.AddComponentParameter(294, "Text", "SMTP port");
                    __builder3.AddComponentParameter(295, "Visible", 
#nullable restore
#line 80 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                                 lblConnectionUserVisible

#line default
#line hidden
#nullable disable
                    );
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(296, "\n                  ");
                    __builder3.OpenElement(297, "div");
                    __builder3.AddAttribute(298, "class", "col-md-10 col-lg-10 col-xl-10");
                    // The SMTP port box has no Visible flag and no named change handler. The
                    // binding is the only thing that writes txbSMTPServerPort, and, like App Port,
                    // the value is kept as a string.
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenTextBox>(299);
                    __builder3.AddComponentParameter(300, "Style", "width: 266px");
                    __builder3.AddComponentParameter(301, "Name", "Textbox3");
                    __builder3.AddComponentParameter(302, "Value", 
#nullable restore
#line 82 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                               txbSMTPServerPort

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(303, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => txbSMTPServerPort = __value, txbSMTPServerPort)));
                    __builder3.AddComponentParameter(304, "ValueExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<string>>>(() => txbSMTPServerPort));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(305, "\n                    ");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenIcon>(306);
                    __builder3.AddComponentParameter(307, "Icon", "help_outline");
                    __builder3.AddComponentParameter(308, "Style", "display: inline-flex; font-size: 26px; height: ; line-height: 26px; margin-bottom: 2px; margin-left: 3px; text-align: left; vertical-align: middle; width: ");
                    // Hovering this help icon calls Icon5MouseEnter with the icon's
                    // ElementReference.
                    __builder3.AddComponentParameter(309, "MouseEnter", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.ElementReference>(this, 
#nullable restore
#line 83 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                              Icon5MouseEnter

#line default
#line hidden
#nullable disable
                    ));
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(310, "\n                ");
                    __builder3.OpenElement(311, "div");
                    __builder3.AddAttribute(312, "style", "padding-top: 6px");
                    __builder3.AddAttribute(313, "class", "row");
                    __builder3.OpenElement(314, "div");
                    __builder3.AddAttribute(315, "class", "col-md-2 col-lg-2 col-xl-2");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenLabel>(316);
                    __builder3.AddComponentParameter(317, "Style", "font-size: 16px; font-weight: 500; line-height: ");
                    __builder3.AddComponentParameter(318, "Text", "Username");
                    __builder3.AddComponentParameter(319, "Visible", 
#nullable restore
#line 86 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                                 lblConnectionUserVisible

#line default
#line hidden
#nullable disable
                    );
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(320, "\n                  ");
                    __builder3.OpenElement(321, "div");
                    __builder3.AddAttribute(322, "class", "col-md-10 col-lg-10 col-xl-10");
                    // The SMTP Username box shares txbConnectionUserNameVisible with the
                    // connection user name box. Each committed edit is stored in
                    // txbSMTPServerUsername and passed to Textbox2Change.
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenTextBox>(323);
                    __builder3.AddComponentParameter(324, "Style", "margin-right: 5px; width: 266px");
                    __builder3.AddComponentParameter(325, "Visible", 
#nullable restore
#line 88 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                  txbConnectionUserNameVisible

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(326, "Name", "Textbox2");
                    __builder3.AddComponentParameter(327, "Change", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, 
#nullable restore
#line 88 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                       Textbox2Change

#line default
#line hidden
#nullable disable
                    ));
                    __builder3.AddComponentParameter(328, "Value", 
#nullable restore
#line 88 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                               txbSMTPServerUsername

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(329, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => txbSMTPServerUsername = __value, txbSMTPServerUsername)));
                    __builder3.AddComponentParameter(330, "ValueExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<string>>>(() => txbSMTPServerUsername));
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(331, "\n                ");
                    __builder3.OpenElement(332, "div");
                    __builder3.AddAttribute(333, "style", "padding-top: 6px");
                    __builder3.AddAttribute(334, "class", "row");
                    __builder3.OpenElement(335, "div");
                    __builder3.AddAttribute(336, "class", "col-md-2 col-lg-2 col-xl-2");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenLabel>(337);
                    __builder3.AddComponentParameter(338, "Style", "font-size: 16px; font-weight: 500; line-height: ");
                    __builder3.AddComponentParameter(339, "Text", "Password");
                    __builder3.AddComponentParameter(340, "Visible", 
#nullable restore
#line 91 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                                 lblConnectionUserVisible

#line default
#line hidden
#nullable disable
                    );
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(341, "\n                  ");
                    __builder3.OpenElement(342, "div");
                    __builder3.AddAttribute(343, "class", "col-md-10 col-lg-10 col-xl-10");
                    // The SMTP password has a binding only: no Visible flag and no change handler.
                    // txbSMTPServerPassword changes only through the ValueChanged callback.
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenPassword>(344);
                    __builder3.AddComponentParameter(345, "Style", "width: 266px");
                    __builder3.AddComponentParameter(346, "Name", "Password2");
                    __builder3.AddComponentParameter(347, "Value", 
#nullable restore
#line 93 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                               txbSMTPServerPassword

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(348, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => txbSMTPServerPassword = __value, txbSMTPServerPassword)));
                    __builder3.AddComponentParameter(349, "ValueExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<string>>>(() => txbSMTPServerPassword));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(350, "\n                    ");
                    // The Test mail button sits in the SMTP password row. Button0Click gets only
                    // the click's MouseEventArgs, so any host, port, username or password it uses
                    // comes from the bound fields as they stand at that moment.
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenButton>(351);
                    __builder3.AddComponentParameter(352, "Style", "margin-left: 5px; width: 90px");
                    __builder3.AddComponentParameter(353, "Text", "Test mail");
                    __builder3.AddComponentParameter(354, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 95 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                Button0Click

#line default
#line hidden
#nullable disable
                    ));
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(355, "\n                ");
                    // The Email row uses col-md-2 and col-md-10 without the lg and xl variants,
                    // and a 5px top margin instead of padding. Its label has no visibility flag.
                    __builder3.OpenElement(356, "div");
                    __builder3.AddAttribute(357, "style", "margin-top: 5px");
                    __builder3.AddAttribute(358, "class", "row");
                    __builder3.OpenElement(359, "div");
                    __builder3.AddAttribute(360, "class", "col-md-2");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenLabel>(361);
                    __builder3.AddComponentParameter(362, "Style", "font-size: 16px");
                    __builder3.AddComponentParameter(363, "Text", "Email");
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(364, "\n                  ");
                    __builder3.OpenElement(365, "div");
                    __builder3.AddAttribute(366, "class", "col-md-10");
                    // The address box has a binding but no change handler, so txbEmailText is the
                    // only place the typed address is kept.
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenTextBox>(367);
                    __builder3.AddComponentParameter(368, "Style", "width: 266px");
                    __builder3.AddComponentParameter(369, "Name", "Textbox4");
                    __builder3.AddComponentParameter(370, "Value", 
#nullable restore
#line 97 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                  txbEmailText

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(371, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => txbEmailText = __value, txbEmailText)));
                    __builder3.AddComponentParameter(372, "ValueExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<string>>>(() => txbEmailText));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(373, "\n                    ");
                    // BtnAddEmailClick receives the click alone. The typed address is available to
                    // it only through txbEmailText, because the click event carries no form data.
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenButton>(374);
                    __builder3.AddComponentParameter(375, "ButtonStyle", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Radzen.ButtonStyle>(global::Radzen.ButtonStyle.Dark));
                    __builder3.AddComponentParameter(376, "Icon", "mail");
                    __builder3.AddComponentParameter(377, "Style", "margin-left: 5px; width: 90px");
                    __builder3.AddComponentParameter(378, "Text", "Add");
                    __builder3.AddComponentParameter(379, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 99 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                      BtnAddEmailClick

#line default
#line hidden
#nullable disable
                    ));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(380, "\n                    ");
                    // Delete also receives only the click, with no argument naming an address. The
                    // list box below reports its selection only through Listbox0Change, so
                    // anything Delete removes has to come from state kept outside this tree.
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenButton>(381);
                    __builder3.AddComponentParameter(382, "ButtonStyle", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Radzen.ButtonStyle>(global::Radzen.ButtonStyle.Success));
                    __builder3.AddComponentParameter(383, "Icon", "mail");
                    __builder3.AddComponentParameter(384, "Style", "margin-left: 5px");
                    __builder3.AddComponentParameter(385, "Text", "Delete");
                    __builder3.AddComponentParameter(386, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 100 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                                                               BtnRemoveEmailClick

#line default
#line hidden
#nullable disable
                    ));
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(387, "\n                ");
                    __builder3.OpenElement(388, "div");
                    __builder3.AddAttribute(389, "style", "margin-top: 5px");
                    __builder3.AddAttribute(390, "class", "row");
                    __builder3.OpenElement(391, "div");
                    __builder3.AddAttribute(392, "class", "col-md-2");
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenLabel>(393);
                    __builder3.AddComponentParameter(394, "Style", "font-size: 16px; font-style: normal; font-weight: 500");
                    __builder3.AddComponentParameter(395, "Text", "Email list");
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(396, "\n                  ");
                    __builder3.OpenElement(397, "div");
                    __builder3.AddAttribute(398, "class", "col-md-10");
                    // The list box is typed to object and shows each item in emails by its
                    // EmailAddress property, so any item type that has that property will display.
                    // It has no Value binding. A selection is stored nowhere by the binding and
                    // reaches the component only as the object passed to Listbox0Change.
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenListBox<object>>(399);
                    // emails is read each time this fragment renders, so a list changed by the Add
                    // or Delete handler appears here after the re-render that follows the click.
                    __builder3.AddComponentParameter(400, "Data", 
#nullable restore
#line 102 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                             emails

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(401, "TextProperty", "EmailAddress");
                    __builder3.AddComponentParameter(402, "Name", "Listbox0");
                    __builder3.AddComponentParameter(403, "Change", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<object>(this, 
#nullable restore
#line 102 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                                                     Listbox0Change

#line default
#line hidden
#nullable disable
                    ));
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                }
                ));
                // The closes run in order: this one ends the Email fieldset. The next two close
                // the col-md-12 and row divs that wrap it, and the last two close the col-md-12
                // and row divs opened at the start of the body.
                __builder2.CloseComponent();
                __builder2.CloseElement();
                __builder2.CloseElement();
                __builder2.CloseElement();
                __builder2.CloseElement();
                __builder2.AddMarkupContent(404, "\n    ");
                // The Save row sits outside every fieldset and has no visibility flag, so the
                // button and its status label render even when fieldsetconnectionWVisible hides
                // the rest.
                __builder2.OpenElement(405, "div");
                __builder2.AddAttribute(406, "class", "row");
                __builder2.OpenElement(407, "div");
                __builder2.AddAttribute(408, "class", "col-md-12");
                __builder2.OpenComponent<global::Radzen.Blazor.RadzenButton>(409);
                __builder2.AddComponentParameter(410, "ButtonStyle", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Radzen.ButtonStyle>(global::Radzen.ButtonStyle.Dark));
                __builder2.AddComponentParameter(411, "Style", "margin-right: 5px; margin-top: 5px; width: 83px");
                __builder2.AddComponentParameter(412, "Text", "Save");
                // BtnSaveSettingsClick gets only the click's MouseEventArgs. The values it can
                // save are whatever the bindings have already written into the fields.
                __builder2.AddComponentParameter(413, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 106 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                                                                                                            BtnSaveSettingsClick

#line default
#line hidden
#nullable disable
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(414, "\n        ");
                __builder2.OpenComponent<global::Radzen.Blazor.RadzenLabel>(415);
                // lblSaveStatusText is coalesced to an empty string, so the label renders empty
                // until a status is set. After the handler sets it, the re-render shows the new
                // text.
                __builder2.AddComponentParameter(416, "Text", 
#nullable restore
#line 107 "/home/runner/work/Wave-Diagnostic-Tool/Wave-Diagnostic-Tool/WaveDiagnosticTool/WaveDiagnosticTool/Pages/Settings.razor"
                                 lblSaveStatusText ?? ""

#line default
#line hidden
#nullable disable
                );
                __builder2.CloseComponent();
                __builder2.CloseElement();
                __builder2.CloseElement();
            }
            ));
            // This closes the RadzenContent opened near the top and ends the tree. No frame may be
            // added after it inside this method.
            __builder.CloseComponent();
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
