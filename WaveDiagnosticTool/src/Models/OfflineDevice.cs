namespace WaveDiagnosticTool.Models
{
    /// <summary>
    /// One device problem as FetchData reports it and the device list and mails show it.
    /// </summary>
    public class OfflineDevice
    {
        public DateTime DateTime { get; set; }
        public string ServerId { get; set; }
        public string ServerName { get; set; }
        public string SystemName { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
        public string Status { get; set; }
        public bool HasBeenReported { get; set; }
    }
}
