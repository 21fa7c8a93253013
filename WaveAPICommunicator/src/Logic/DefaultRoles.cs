/*
 * Builds and returns a new list of five fixed roles, from Owner to Live viewer, each with a braced
 * id string and a display name. Each call creates a fresh list, so a caller can change the one it
 * gets without affecting later calls.
 */
using System.Collections.Generic;
using System.Security.Policy;
using System.Text.Json;
using System.Text.Json.Serialization;
using Wave_API_Communicator.Models;

namespace Wave_API_Communicator.Logic
{
    internal class DefaultRoles
    {
        public static List<Roles> Get()
        {
            List<Roles>? roleList = new();

            Roles role = new();

            role.id = "{00000000-0000-0000-0000-100000000000}";
            role.name = "Owner";
            roleList.Add(role);

            // A new Roles object is needed before each Add; reusing the previous one would leave
            // several list entries pointing at one object holding the last values.
            role = new();
            role.id = "{00000000-0000-0000-0000-100000000001}";
            role.name = "Administrator";
            roleList.Add(role);

            role = new();
            role.id = "{00000000-0000-0000-0000-100000000002}";
            role.name = "Advanced viewer";
            roleList.Add(role);

            role = new();
            role.id = "{00000000-0000-0000-0000-100000000003}";
            role.name = "Viewer";
            roleList.Add(role);

            role = new();
            role.id = "{00000000-0000-0000-0000-100000000004}";
            role.name = "Live viewer";
            roleList.Add(role);

            return roleList;
        }
    }
}
