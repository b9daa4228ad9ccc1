/*
 * Adds game-library calls to IDetectModule; most identify a game by a Guid plus a name, and
 * AddGamePerformance also receives an environment and a logger as arguments.
 */
using System;
using System.Collections.Generic;
using MelraZo.DataAcquisition.Abstractions;
using MelraZo.DataAcquisition.S3Avro.Models;
using MelraZo.DataAcquisition.GameCollection;
using MelraZo.Common.Abstractions;

namespace MelraZo.DataAcquisition.S3Avro.Interfaces
{
    internal interface IGameDetectModule : IDetectModule
    {
        void AddGamePerformance(GameOverlayFPSRecord record, GameCollectionConfigItem gameCfg, ICortexEnvironment env, ICortexLogger logger);
        /// <summary>
        /// Entry IDs are Guid values here, whereas the boost and share interfaces pass them as
        /// strings.
        /// </summary>
        void GameStart(Guid gameEntryID, string gameName, GameLibraryLaunchTriggers launchTrigger);
        void GameEnd(Guid gameEntryId, string gameName, TimeSpan duration);
        void SetFavourite(Guid gameId, string gameName, bool isFavorite);
        /// <summary>
        /// Init takes the whole game collection, while Change takes a single GameLibraryGame.
        /// </summary>
        void Init(IEnumerable<GameLibraryGame> games);
        /// <summary>
        /// The manual-add calls take only a name, with no Guid.
        /// </summary>
        void AddManually(string gameName);
        void AddManuallyFailed(string gameName, string description);
        void Change(GameLibraryGame g);
        void Delete(Guid gameId, string gameName);
    }
}
