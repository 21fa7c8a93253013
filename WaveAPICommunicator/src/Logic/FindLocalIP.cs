using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace Wave_API_Communicator.Logic
{
    internal class FindLocalIP
    {

        /// <summary>
        /// Returns the first usable private IPv4 address, or a message string rather than null when
        /// none fits, so callers must compare against that text.
        /// </summary>
        public static string GetLocalIPv4Address(List<string> addresses)
        {

            // Do these checks first, if default IP address is match with 192.168.x.x which is perfectly fine.
            foreach (string address in addresses)
            {
                // 192.168.x.x and 10.x.x.x are taken on the first match in list order, before any
                // 172.16–31 address is considered.
                if ((address.StartsWith("192.168.")) && (IPAddress.TryParse(address, out IPAddress _)))
                {
                    return address;
                }

                if ((address.StartsWith("10.")) && (IPAddress.TryParse(address, out IPAddress _)))
                {
                    return address;
                }
            }

            // Do these checks as second checks. This is more general.
            foreach (string address in addresses)
            {
                // The second pass also checks the address family, which keeps IPv6 strings away
                // from the dot split below.
                if (IPAddress.TryParse(address, out IPAddress ipAddress)
                    && ipAddress.AddressFamily == AddressFamily.InterNetwork)
                {
                    string[] ipParts = address.Split('.');
                    int ip1 = int.Parse(ipParts[0]);

                    if (ip1 == 10 || (ip1 == 172 && (int.Parse(ipParts[1]) >= 16 && int.Parse(ipParts[1]) <= 31)))
                    {
                        // This IP address begins with 10. or 172.16-31., which are private address ranges.
                        return address;
                    }
                }
            }

            return "No local IPv4 address found.";
        }
    }
}
