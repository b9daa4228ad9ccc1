/*
 * Two VR device actions: Add is 0 and Delete is 1.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum VRDeviceActionTypes
    {
        Add,
        Delete
    }
}
