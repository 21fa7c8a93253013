/*
 * Reply of the system info call, giving the system's name.
 */
namespace Wave_API_Communicator.Models
{
    public class SystemInfo
    {
        public string name { get; set; }
    }
}
