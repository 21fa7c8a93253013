/*
 * Groups nested model classes in one container. Extract imports the container with "using static",
 * so it names the manifest types (Parameters, AddParam, DeviceAgentManifest, CapabilitiesValue)
 * without qualification. The remaining classes are command shapes whose Panel and Action carry
 * defaults.
 */
using System;
using System.Collections.Generic;

namespace Wave_API_Communicator.Models
{
    public class WaveEventAction
    {
        public class Parameters
        {
            /// <summary>
            /// Read by Extract only when a device has no addParams; every manifest's event ids are
            /// appended to the device's capabilities.
            /// </summary>
            public List<DeviceAgentManifest> deviceAgentManifests { get; set; }
        }

        public class AddParam
        {
            public string name { get; set; }
            /// <summary>
            /// When name is deviceAgentManifests, this is JSON text that Extract trims by one
            /// character at each end and then parses as one manifest.
            /// </summary>
            public string value { get; set; }
        }
        public class DeviceAgentManifest
        {
            public string key { get; set; }
            public CapabilitiesValue value { get; set; }
        }

        public class CapabilitiesValue
        {
            public string capabilities { get; set; }
            /// <summary>
            /// May be null: Extract's parameters path substitutes an empty list, while its
            /// addParams path assigns the value as is.
            /// </summary>
            public List<string> supportedEventTypeIds { get; set; }
        }

        public class WaveBookmark
        {
            /// <summary>
            /// Panel and Action start with defaults, so a caller usually sets only the device and
            /// the text fields.
            /// </summary>
            public string Panel { get; set; } = "Wave";
            public string Action { get; set; } = "CAMERA_BOOKMARK";
            public string WaveDevice { get; set; }
            public string BookmarkSource { get; set; }
            public string BookmarkTag { get; set; }
            public string BookmarkDescription { get; set; }
        }

        public class WaveGenericEvent
        {
            public string Panel { get; set; } = "Wave";
            public string Action { get; set; } = "WAVE_EVENT";
            /// <summary>
            /// Defaults to empty here but not in WaveBookmark, where an unset WaveDevice stays
            /// null.
            /// </summary>
            public string WaveDevice { get; set; } = string.Empty;
            public string Source { get; set; }
            public string Caption { get; set; }
            public string Description { get; set; }
        }

        public class RecordingSchedule
        {
            public string Panel { get; set; } = "Wave";
            /// <summary>
            /// Action starts empty and must be set by the caller to mean anything.
            /// </summary>
            public string Action { get; set; } = string.Empty;
            public string WaveDevice { get; set; }
        }

        public class SetArea
        {
            /// <summary>
            /// Unlike the other shapes here, this one defaults Panel to "SPC".
            /// </summary>
            public string Panel { get; set; } = "SPC";
            public string Action { get; set; } = string.Empty;
            public string AreaNumber { get; set; }
        }

        public class SetWaveRule
        {
            public string Panel { get; set; } = "Wave";
            public string Action { get; set; }
            public string RuleID { get; set; }
        }
    }
}
