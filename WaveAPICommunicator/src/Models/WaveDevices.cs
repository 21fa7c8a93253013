using System.Collections.Generic;

namespace Wave_API_Communicator.Models
{
    /// <summary>
    /// A device of the system. Its capabilities come either in addParams or in parameters;
    /// Extract fills cameraCapabilities from whichever is there.
    /// </summary>
    public class WaveDevices
    {
        public string id { get; set; }
        public string name { get; set; }
        public string deviceType { get; set; }
        public string belongsToServer { get; set; }
        public List<WaveEventAction.AddParam> addParams { get; set; }
        public WaveEventAction.Parameters parameters { get; set; }
        public List<string> cameraCapabilities { get; set; }
    }
}
