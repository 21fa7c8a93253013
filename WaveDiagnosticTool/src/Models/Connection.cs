/*
 * Pairs a host name with a friendly name.
 */
namespace WaveDiagnosticTool.Models
{
    public class Connection
    {
        public string FriendlyName { get; set; }
        public string Hostname { get; set; }
    }
}
