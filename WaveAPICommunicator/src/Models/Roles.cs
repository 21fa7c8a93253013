/*
 * Pairs a role's id with its name.
 */
namespace Wave_API_Communicator.Models
{
    public class Roles
    {
        public string id { get; set; }
        public string name { get; set; }
    }
}
