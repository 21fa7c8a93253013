/*
 * Describes a reply about a switch's ports, with error fields next to a reply object. That object
 * lists per-port powering state, MAC address, link speed and power figures in whole watts, plus
 * overall power limits and an over-budget flag.
 */
using System.Collections.Generic;

namespace Wave_API_Communicator.Models
{
    public class WRNSwitchBlock
    {
        public class PortState
        {
            public int portNumber { get; set; }
            public string poweringMode { get; set; }
            public string macAddress { get; set; }
            public int devicePowerConsumptionWatts { get; set; }
            public int devicePowerConsumptionLimitWatts { get; set; }
            public int linkSpeedMbps { get; set; }
            public string poweringStatus { get; set; }
        }
        public string errorString { get; set; }
        public string errorId { get; set; }
        public Reply reply { get; set; }

        public class Reply
        {
            /// <summary>
            /// Holds one PortState entry for each reported port, told apart by portNumber.
            /// </summary>
            public List<PortState> portStates { get; set; }
            public int upperPowerLimitWatts { get; set; }
            public int lowerPowerLimitWatts { get; set; }
            public bool isInPoeOverBudgetMode { get; set; }
        }
    }
}
