/*
 * Holds one schedule entry as integer start time, end time and day of week.
 */
namespace Wave_API_Communicator.Models.v4
{
    public class Schedule
    {
        public int startTime { get; set; }
        public int endTime { get; set; }
        public int dayOfWeek { get; set; }
    }
}
