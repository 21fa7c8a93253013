/*
 * Opens Radzen's generic numeric and date picker components from code where TValue is not written
 * out, so the type comes from the Value argument at the call. Every parameter arrives as a pair,
 * its sequence number first and then its value. The helper adds each under its fixed parameter
 * name between opening and closing the component, so the caller chooses every sequence number and
 * they stay stable across renders for diffing. Nothing is kept between calls: each call writes one
 * complete component into the builder it is given.
 */
#pragma warning disable ASP0006 // The sequence numbers come from the caller, as in the helpers the Razor compiler writes.
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Radzen.Blazor;

namespace __Blazor.WaveDiagnosticTool.Pages.Settings
{
    /// <summary>
    /// The helpers Settings.cs calls to open its generic components, so that TValue is inferred
    /// from the bound value. Each sets its component's parameters in the order of the call.
    /// </summary>
    internal static class TypeInference
    {
        /// <summary>
        /// Value, ValueChanged and ValueExpression together make a two-way binding. The component
        /// shows Value, raises ValueChanged with the new value for the caller to store, and uses
        /// ValueExpression to identify the bound field to an edit form. Max and Min are decimal? so
        /// that null leaves that bound open.
        /// </summary>
        public static void CreateRadzenNumeric_0<TValue>(RenderTreeBuilder __builder, int seq, int __seq0, bool Disabled, int __seq1, decimal? Max, int __seq2, decimal? Min,
            int __seq3, string Style, int __seq4, string Name, int __seq5, TValue Value, int __seq6, EventCallback<TValue> ValueChanged, int __seq7, Expression<Func<TValue>> ValueExpression)
        {
            // The component type is closed over TValue here; a bound int field, for example, gives
            // RadzenNumeric<int>.
            __builder.OpenComponent<RadzenNumeric<TValue>>(seq);
            __builder.AddComponentParameter(__seq0, "Disabled", Disabled);
            __builder.AddComponentParameter(__seq1, "Max", Max);
            __builder.AddComponentParameter(__seq2, "Min", Min);
            __builder.AddComponentParameter(__seq3, "Style", Style);
            __builder.AddComponentParameter(__seq4, "Name", Name);
            __builder.AddComponentParameter(__seq5, "Value", Value);
            __builder.AddComponentParameter(__seq6, "ValueChanged", ValueChanged);
            __builder.AddComponentParameter(__seq7, "ValueExpression", ValueExpression);
            __builder.CloseComponent();
        }

        public static void CreateRadzenNumeric_1<TValue>(RenderTreeBuilder __builder, int seq, int __seq0, bool Disabled, int __seq1, decimal? Max, int __seq2, decimal? Min,
            int __seq3, string Style, int __seq4, string Name, int __seq5, TValue Value, int __seq6, EventCallback<TValue> ValueChanged, int __seq7, Expression<Func<TValue>> ValueExpression)
        {
            // Forwards every argument unchanged, so a second call site builds the identical
            // component under its own helper name.
            CreateRadzenNumeric_0(__builder, seq, __seq0, Disabled, __seq1, Max, __seq2, Min, __seq3, Style, __seq4, Name, __seq5, Value, __seq6, ValueChanged, __seq7, ValueExpression);
        }

        /// <summary>
        /// TimeOnly shows just the time picker and ShowTime adds time to the date; DateFormat sets
        /// how the value is displayed, and AllowClear lets the user empty the field.
        /// </summary>
        public static void CreateRadzenDatePicker_2<TValue>(RenderTreeBuilder __builder, int seq, int __seq0, bool AllowClear, int __seq1, string DateFormat, int __seq2, string Placeholder,
            int __seq3, bool ShowTime, int __seq4, string Style, int __seq5, bool TimeOnly, int __seq6, string Name, int __seq7, TValue Value,
            int __seq8, EventCallback<TValue> ValueChanged, int __seq9, Expression<Func<TValue>> ValueExpression)
        {
            __builder.OpenComponent<RadzenDatePicker<TValue>>(seq);
            __builder.AddComponentParameter(__seq0, "AllowClear", AllowClear);
            __builder.AddComponentParameter(__seq1, "DateFormat", DateFormat);
            __builder.AddComponentParameter(__seq2, "Placeholder", Placeholder);
            __builder.AddComponentParameter(__seq3, "ShowTime", ShowTime);
            __builder.AddComponentParameter(__seq4, "Style", Style);
            __builder.AddComponentParameter(__seq5, "TimeOnly", TimeOnly);
            __builder.AddComponentParameter(__seq6, "Name", Name);
            __builder.AddComponentParameter(__seq7, "Value", Value);
            __builder.AddComponentParameter(__seq8, "ValueChanged", ValueChanged);
            __builder.AddComponentParameter(__seq9, "ValueExpression", ValueExpression);
            __builder.CloseComponent();
        }
    }
}
