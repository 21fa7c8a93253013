/*
 * Carries a changed property's name with its old and new values as untyped objects.
 */
namespace WaveDiagnosticTool
{
    public class PropertyChangedEventArgs
    {
        public string Name { get; set; }
        public object NewValue { get; set; }
        public object OldValue { get; set; }
    }
}
