/*
 * Collects game telemetry records in memory until the base module drains them. Callers report
 * launches, library changes, favourites and FPS sessions. Each call builds a model object stamped
 * with S3AvroFormater.GetUtcNow() and appends it to one of four lists under _syncRoot.
 * IterateDataItems hands out array snapshots of the non-empty lists, and Clear passes each list to
 * RemovePushed, both under the same lock. A launch waits in _runningGame after GameStart and
 * reaches its list only when a GameEnd with the same ID arrives.
 */
using MelraZo.Common.Abstractions;
using MelraZo.DataAcquisition.Abstractions;
using MelraZo.DataAcquisition.GameCollection;
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Models;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MelraZo.DataAcquisition.S3Avro.Modules
{
    internal class GameDetectModule: BaseDetectModule, IGameDetectModule
    {
        /// <summary>
        /// Guards the four lists. Every add, the snapshot in IterateDataItems and the trim in Clear
        /// take it, so no list changes while another of these reads or trims it.
        /// </summary>
        private readonly object    _syncRoot = new object();
        /// <summary>
        /// The launch begun by the latest GameStart and not yet ended. Only one is held, so a
        /// second start replaces the first, and the first is then never recorded.
        /// </summary>
        private          LaunchGame _runningGame;
        /// <summary>
        /// Finished launches only; GameEnd sets the end time before adding each one here.
        /// </summary>
        private IList<LaunchGame>            _lanchGames               = new List<LaunchGame>();
        private IList<GameInformation>       _gameInfos                = new List<GameInformation>();
        private IList<GameDistributionClientInstallation> _distributionClientInstallations = new List<GameDistributionClientInstallation>();
        private IList<GamePerformance>       _gamePerformances         = new List<GamePerformance>();
        
        public GameDetectModule(ICortexLogger logger)
            : base(logger)
        {
            
        }

        /// <summary>
        /// Copies each non-empty list to an array inside the lock, so the caller can walk the
        /// result while new records keep arriving. The order is launches, game information, client
        /// installations, then performances. An empty result means nothing is pending.
        /// </summary>
        protected override IEnumerable<IEnumerable<object>> IterateDataItems()
        {
            var rets = new List<IEnumerable<object>>();
            lock (_syncRoot)
            {
                if (_lanchGames.Count > 0)
                {
                    rets.Add(_lanchGames.ToArray());
                }
                if (_gameInfos.Count > 0)
                {
                    rets.Add(_gameInfos.ToArray());
                }
                if (_distributionClientInstallations.Count > 0)
                {
                    rets.Add(_distributionClientInstallations.ToArray());
                }
                if (_gamePerformances.Count > 0)
                {
                    rets.Add(_gamePerformances.ToArray());
                }
            }

            return rets;
        }

        /// <summary>
        /// Holding the lock while RemovePushed runs keeps adds from interleaving with the trimming
        /// of any list.
        /// </summary>
        protected override void Clear()
        {
            lock (_syncRoot)
            {
                RemovePushed(_lanchGames);
                RemovePushed(_gameInfos);
                RemovePushed(_distributionClientInstallations);
                RemovePushed(_gamePerformances);
            }
        }

        /// <summary>
        /// Builds one performance record from an FPS report, the machine description in env and the
        /// contents of the game's config files, then queues it. A config file that is missing or
        /// unreadable is logged, and one that is empty is skipped; neither stops the record from
        /// being queued.
        /// </summary>
        public void AddGamePerformance(GameOverlayFPSRecord record, GameCollectionConfigItem gameCfg, ICortexEnvironment env, ICortexLogger logger)
        {
            // The "D" format gives the same hyphenated text as the Guid.ToString() used by the
            // other methods, so entry IDs line up across record kinds. RAM is divided by 1024
            // three times and rounded with Math.Round's default round-to-even rule, so
            // 17,179,869,184 becomes "16 GB", and a value of exactly 16.5 GiB also becomes "16
            // GB".
            var perf = new GamePerformance
                       {
                           GameName       = record.GameName,
                           GameEntryID    = record.GameId.ToString("D"),
                           MaxFPS         = record.MaxFPS,
                           MinFPS         = record.MinFPS,
                           AvgFPS         = record.AvgFPS,
                           EndTime        = S3AvroFormater.GetUtcNow(),
                           Duration       = record.Duration.TotalSeconds,
                           CPUInfo        = env.Hardware.CPU,
                           GPUInfo        = env.Hardware.AllGPU,
                           RAMInfo        = Math.Round(env.Hardware.RAM / 1024d / 1024d / 1024d).ToString("f0") + " GB",
                           MonitorResolution = $"{env.Hardware.PrimaryScreenWith}x{env.Hardware.PrimaryScreenHeight}",
                           OSInfo       = env.Software.OSName,
                           GameConfig   = new Dictionary<string, string>(),
                           IsBoost      = record.IsBoost,
                       };
            // A null detail list becomes an empty one, so FPSDetail is never null on a queued
            // record.
            if (record.DetailFPS != null)
            {
                perf.FPSDetail = record.DetailFPS.Select(f => new GamePerformanceFpsPart(f.AvgFps, f.Percentage)).ToList();
            }
            else
            {
                perf.FPSDetail = new List<GamePerformanceFpsPart>();
            }
            
            // Each configured path can yield several files, and blank entries are skipped.
            foreach (var p in gameCfg.ConfigPaths)
            {
                if (string.IsNullOrWhiteSpace(p))
                {
                    continue;
                }

                var files = GameCollectionPathHelper.ExpandPath(p);
                foreach (var f in files)
                {
                    // Only existing files are read. Any other entry, including a null or empty
                    // one, is logged as missing.
                    if (string.IsNullOrEmpty(f) == false && File.Exists(f))
                    {
                        // Config contents are keyed by file name alone, so same-named files from
                        // different folders collide, and the loop below renames the later ones.
                        var fileName = Path.GetFileName(f);
                        // Each pass strips the previous digit and appends the next one. If
                        // "game.ini" is taken, the loop tries "game.ini2", then "game.ini3", and
                        // so on up to "game.ini9". Stripping starts at i = 3 because the plain
                        // name has no suffix to remove.
                        int i = 2;
                        for (; i < 10 && perf.GameConfig.ContainsKey(fileName); i++)
                        {
                            if (i > 2)
                            {
                                fileName = fileName.Substring(0, fileName.Length - 1);
                            }

                            fileName += i.ToString();
                        }
                        // When the name and all eight suffixed names are taken, the rest of the
                        // files for this path are dropped. The other config paths still continue.
                        if (perf.GameConfig.ContainsKey(fileName))
                        {
                            logger.Warn("Too many conflict file names " + fileName);
                            break;
                        }

                        try
                        {
                            var content = File.ReadAllText(f);
                            // Only non-empty content is stored, so an empty file reserves no name,
                            // and a later file with the same name can still take the plain key.
                            if (string.IsNullOrEmpty(content) == false)
                            {
                                perf.GameConfig.Add(fileName, content);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A read failure is only logged. The remaining files and the record
                            // itself still go through.
                            logger.Warn(ex, "Read " + f + " failed.");
                        }
                    }
                    else
                    {
                        logger.Warn("Get game config failed, file not exist: path=" + f);
                    }
                }
            }

            // The file reading happens before the lock, which is held only for the append.
            lock (_syncRoot)
            {
                _gamePerformances.Add(perf);
            }
        }

        /// <summary>
        /// Maps the library trigger onto the telemetry mechanism and parks the launch in
        /// _runningGame. Nothing is queued until GameEnd.
        /// </summary>
        public void GameStart(Guid gameEntryID, string gameName, GameLibraryLaunchTriggers launchTrigger)
        {

            GameLaunchingMechanisms mechanism = GameLaunchingMechanisms.Externally;
            switch (launchTrigger)
            {
                case GameLibraryLaunchTriggers.Externally:
                    mechanism = GameLaunchingMechanisms.Externally;
                    break;
                case GameLibraryLaunchTriggers.Software:
                    mechanism = GameLaunchingMechanisms.Software;
                    break;
                case GameLibraryLaunchTriggers.Systray:
                    mechanism = GameLaunchingMechanisms.SystrayMiniWindow;
                    break;
                // Any trigger outside the three known ones counts as a software launch.
                default:
                    mechanism = GameLaunchingMechanisms.Software;
                    break;
            }
            // A null name is stored as an empty string. EndTime stays unset until GameEnd.
            var gameLaunch = new LaunchGame
                       {
                           GameName    = gameName ?? string.Empty,
                           GameEntryID = gameEntryID.ToString(),
                           StartTime   = S3AvroFormater.GetUtcNow(),
                           Mechanism   = mechanism,
                       };

            _runningGame = gameLaunch;
        }

        /// <summary>
        /// Completes the parked launch only if its ID matches gameEntryId. The end time is taken
        /// from the clock at this call.
        /// </summary>
        public void GameEnd(Guid gameEntryId, string gameName, TimeSpan duration)
        {
            var runer = _runningGame;
            if (runer == null)
            {
                Logger.Warn($"Not get start event data: id={gameEntryId}, name={gameName}");
                return;
            }
            // This runs before the ID check, so a mismatched end also discards the parked launch
            // instead of leaving it for a later end.
            _runningGame = null;
            // Both IDs come from Guid.ToString(), so comparing the strings matches exactly when
            // the Guids are equal.
            if (runer != null && runer.GameEntryID != gameEntryId.ToString())
            {
                Logger.Warn($"Game record is lost: id={gameEntryId}, name={gameName}");
                return;
            }
            runer.EndTime = S3AvroFormater.GetUtcNow();

            lock (_syncRoot)
            {
                _lanchGames.Add(runer);
            }
        }

        /// <summary>
        /// A flag of true records group Favorite with action AddToFavorite. A flag of false records
        /// Normal with RemoveFromFavorite.
        /// </summary>
        public void SetFavourite(Guid gameId, string gameName, bool isFavorite)
        {
            var info = new GameInformation
                       {
                           Timestamp  = S3AvroFormater.GetUtcNow(),
                           GameName    = gameName ?? string.Empty,
                           GameEntryID = gameId.ToString(),
                           Group       = isFavorite ? GameGroups.Favorite : GameGroups.Normal,
                           ActionType  = isFavorite ? GameInformationActionTypes.AddToFavorite : GameInformationActionTypes.RemoveFromFavorite
                       };
            lock (_syncRoot)
            {
                _gameInfos.Add(info);
            }
        }

        /// <summary>
        /// Queues one Init record per library game. The lock is held for the whole loop so the
        /// batch lands together, and an empty sequence queues nothing.
        /// </summary>
        public void Init(IEnumerable<GameLibraryGame> games)
        {
            lock (_syncRoot)
            {
                foreach (var g in games)
                {
                    GameInformation info = GameLibraryGameToGameInfo(g, GameInformationActionTypes.Init);
                    _gameInfos.Add(info);
                }
            }
        }

        /// <summary>
        /// Like AddManually, this sets no GameEntryID, so the record carries only a name, an action
        /// and the description.
        /// </summary>
        public void AddManuallyFailed(string gameName, string description)
        {
            lock (_syncRoot)
            {
                var info = new GameInformation
                           {
                               Timestamp  = S3AvroFormater.GetUtcNow(),
                               GameName    = gameName ?? string.Empty,
                               ActionType  = GameInformationActionTypes.AddManuallyFailed,
                               Description = description,
                           };
                _gameInfos.Add(info);
            }
        }

        public void AddManually(string gameName)
        {
            var info = new GameInformation
                       {
                           Timestamp  = S3AvroFormater.GetUtcNow(),
                           GameName    = gameName ?? string.Empty,
                           ActionType  = GameInformationActionTypes.AddManually,
                       };
            lock (_syncRoot)
            {
                _gameInfos.Add(info);
            }
        }

        /// <summary>
        /// Records the game's full library state as a Changed record.
        /// </summary>
        public void Change(GameLibraryGame g)
        {
            var info = GameLibraryGameToGameInfo(g, GameInformationActionTypes.Changed);
            lock (_syncRoot)
            {
                _gameInfos.Add(info);
            }
        }

        /// <summary>
        /// A deletion carries only the ID and name, with none of the library details that Change
        /// sends.
        /// </summary>
        public void Delete(Guid gameId, string gameName)
        {
            var info = new GameInformation
                       {
                           Timestamp   = S3AvroFormater.GetUtcNow(),
                           GameEntryID = gameId.ToString(),
                           GameName    = gameName ?? string.Empty,
                           ActionType  = GameInformationActionTypes.Delete,
                       };
            lock (_syncRoot)
            {
                _gameInfos.Add(info);
            }
        }

        /// <summary>
        /// Flattens a library game into a GameInformation record and translates its cover type and
        /// platform name into the telemetry enums.
        /// </summary>
        private GameInformation GameLibraryGameToGameInfo(GameLibraryGame g, GameInformationActionTypes actionType)
        {
            GameCoverTypes coverType;
            // Cover types are renamed, not copied: Default maps to Icon, Library to DefaultCover,
            // Custom to CustomCover, and anything else to DefaultCover.
            switch (g.CoverType)
            {
                case GameLibraryCoverTypes.Default:
                    coverType = GameCoverTypes.Icon;
                    break;
                case GameLibraryCoverTypes.Library:
                    coverType = GameCoverTypes.DefaultCover;
                    break;
                case GameLibraryCoverTypes.Custom:
                    coverType = GameCoverTypes.CustomCover;
                    break;
                default:
                    coverType = GameCoverTypes.DefaultCover;
                    break;
            }

            GameDistributionPlatforms platform;
            if (string.IsNullOrEmpty(g.Platform) == false)
            {
                // A platform name that doesn't parse is recorded as Unkown.
                if (!Enum.TryParse(g.Platform, out platform))
                    platform = GameDistributionPlatforms.Unkown;
            }
            else
            {
                // A null or empty platform name is recorded as Unkown as well.
                platform = GameDistributionPlatforms.Unkown;
            }

            // The name and paths are copied as given, so a null g.Name stays null here, unlike in
            // the methods that substitute an empty string.
            var info = new GameInformation
                       {
                           Timestamp            = S3AvroFormater.GetUtcNow(),
                           GameName              = g.Name,
                           GameEntryID           = g.Id.ToString(),
                           Nickname              = g.Nickname,
                           LaunchExePath         = g.Launcher,
                           LaunchParameters      = g.Args,
                           WorkPath              = g.WorkDirectory,
                           Group                 = g.IsFavorite ? GameGroups.Favorite : GameGroups.Normal,
                           DistributionPlatform = platform,
                           ActionType            = actionType,
                           CoverType             = coverType,
                           Description           = string.Empty
                       };
            return info;
        }
    }
}
