/*
 * Five recording, streaming and capture actions are valued 0 to 4, and CaptureImage is 4.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum GameCasterActionTypes
    {
        StartRecording,
        StopRecording,
        StartStreaming,
        StopStreaming,
        CaptureImage
    }
}
