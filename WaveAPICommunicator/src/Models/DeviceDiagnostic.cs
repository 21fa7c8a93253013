/*
 * Holds one device's id and status text from the status list.
 */
namespace Wave_API_Communicator.Models
{
    public class DeviceDiagnostic
    {
        public string id { get; set; }
        public string status { get; set; }
    }
}
