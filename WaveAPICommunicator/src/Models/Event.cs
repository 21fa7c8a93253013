namespace Wave_API_Communicator.Models
{
    /// <summary>
    /// A stored event rule; its condition and action are JSON texts that GetFullEvent parses.
    /// </summary>
    public class Event
    {
        public string comment { get; set; }
        public string eventType { get; set; }
        public string eventCondition { get; set; }
        public string actionParams { get; set; }
    }

    public class WaveEvent
    {
    }

    public class WaveAction
    {
    }

    public class FullEvent
    {
        public Event Event { get; set; }
        public WaveEvent WaveEvent { get; set; }
        public WaveAction WaveAction { get; set; }
        public string EventType { get; set; }
    }
}
