/*
 * Wishlist actions Add and Remove have implicit values 0 and 1.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum DealsWishlistActionTypes
    {
        Add,
        Remove
    }
}
