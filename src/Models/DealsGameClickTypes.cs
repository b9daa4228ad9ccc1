/*
 * Three click kinds, valued 0 to 2, are taken by the two deals click calls.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum DealsGameClickTypes
    {
        DetailClicked,
        ImageOrVideoClicked,
        ComparePriceClicked
    }
}
