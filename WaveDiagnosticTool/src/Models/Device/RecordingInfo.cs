/*
 * Time of a camera's latest recording, with the camera's id.
 */
namespace WaveDiagnosticTool.Models.Device
{
    public class RecordingInfo
    {
        public string CameraID { get; set; }
        public DateTime LatestRecording { get; set; }
    }
}
