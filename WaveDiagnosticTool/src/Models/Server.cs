/*
 * A server's name and system address with an integer amount.
 */
namespace WaveDiagnosticTool.Models
{
    public class Server
    {
        public string Name { get; set; }
        public string SystemAddress { get; set; }
        public int Amount { get; set; }
    }
}
