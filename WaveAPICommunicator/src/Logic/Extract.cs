/*
 * Fills each device's cameraCapabilities with the event type ids from its agent manifests. The
 * manifests come either from an addParams entry named deviceAgentManifests that holds JSON text,
 * or, when addParams is null, from the already parsed parameters list. Devices are changed in
 * place and the same list is returned. A null input gives a new empty list.
 */
using System.Collections.Generic;
using System.Text.Json;
using Wave_API_Communicator.Models;
using static Wave_API_Communicator.Models.WaveEventAction;

namespace Wave_API_Communicator.Logic
{
    internal class Extract
    {
        public static List<WaveDevices> DeviceCapabilities(List<WaveDevices> deviceList)
        {
            if (deviceList == null)
            {
                return new List<WaveDevices>();
            }

            foreach (WaveDevices device in deviceList)
            {
                if (device.addParams != null)
                {
                    foreach (AddParam Param in device.addParams)
                    {
                        if (Param.name == "deviceAgentManifests")
                        {
                            // Drops the first and last character before parsing, and the remaining
                            // text must be a single JSON object. A value shorter than two
                            // characters throws here.
                            Param.value = Param.value.Substring(1, Param.value.Length - 2);
                            DeviceAgentManifest manifest = JsonSerializer.Deserialize<DeviceAgentManifest>(Param.value);
                            // Assigns rather than appends, so if several params match, the last
                            // one wins; the parameters path below accumulates instead.
                            device.cameraCapabilities = manifest.value.supportedEventTypeIds;
                        }
                    }
                }
                else
                {
                    // Reached only when addParams is null, and parameters must then be non-null.
                    if (device.parameters.deviceAgentManifests != null)
                    {
                        foreach (DeviceAgentManifest manifest in device.parameters.deviceAgentManifests)
                        {
                            // Each manifest adds its event types to those of the ones before.
                            device.cameraCapabilities ??= new List<string>();
                            device.cameraCapabilities.AddRange(manifest.value.supportedEventTypeIds ?? new List<string>());
                        }
                    }
                }
            }

            return deviceList;
        }
    }
}
