/*
 * Reply of the server info call, naming the server, its version, system and site.
 */
namespace Wave_API_Communicator.Models.ServerInformation
{
    public class ServerInfo
    {
        public string id { get; set; }
        public string name { get; set; }
        public string version { get; set; }
        public string systemName { get; set; }
        public string siteName { get; set; }
    }
}
