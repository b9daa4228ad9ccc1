/*
 * Adds deals-page calls to IDetectModule; most take only a game name, while the two click calls
 * also carry an int game ID and a DealsGameClickTypes value.
 */
using MelraZo.DataAcquisition.Abstractions;
using MelraZo.DataAcquisition.S3Avro.Models;

namespace MelraZo.DataAcquisition.S3Avro.Interfaces
{
    internal interface IDealsDetectModule : IDetectModule
    {
        /// <summary>
        /// InitSetting and ChangeSetting take the same single flag.
        /// </summary>
        void InitSetting(bool isNotifyWishlistGame);
        void Search(string key);
        void ChangeSetting(bool isNotifyWishlistGame);
        void AddComment(string gameName, double grade);
        void ComparePrice(string gameName);
        /// <summary>
        /// The name is fully qualified because both imported namespaces define DealsFeedbackTypes,
        /// so the short name would be ambiguous.
        /// </summary>
        void Feedback(string gameName, MelraZo.DataAcquisition.Abstractions.DealsFeedbackTypes type);
        void NavigateToBuyPage(string gameName, string distributor, string url);
        void Share(string gameName, DealsSocialPlatforms platform);
        void AddToWishlist(string gameName);
        void RemoveFromWishlist(string gameName);
        void RecommendedGamesClick(int gameId, string gameName, DealsGameClickTypes type);
        void RelatedGamesClick(int gameId, string gameName, DealsGameClickTypes type);
    }
}
