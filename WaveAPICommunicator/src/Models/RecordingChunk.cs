namespace Wave_API_Communicator.Models
{
    /// <summary>
    /// One recorded period of a camera; a durationMs of -1 is a recording still going on.
    /// </summary>
    public class RecordingChunk
    {
        public long startTimeMs { get; set; }
        public long durationMs { get; set; }
    }
}
