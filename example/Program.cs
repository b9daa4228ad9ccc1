using System;
using System.IO;
using System.Threading.Tasks;
using Ixtelin.BigDataSdk;
using MelraZo.Common.Abstractions;
using MelraZo.DataAcquisition;
using MelraZo.DataAcquisition.Abstractions;
using MelraZo.DataAcquisition.GameCollection;
using MelraZo.DataAcquisition.S3Avro;
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Models;
using MelraZo.DataAcquisition.S3Avro.Modules;

/// <summary>
/// Does the host's part: hands in the stand-ins, loads the settings, asks the control server,
/// records a few events in every module and pushes them to the BigData stand-in.
/// Run from the example folder; the first argument is the data folder (default: data).
/// </summary>
internal static class Program
{
    private static async Task Main(string[] args)
    {
        // A relative folder, including the default, resolves against the working directory, which
        // is why the run must start from the example folder.
        var dataFolder = args.Length > 0 ? args[0] : "data";
        var logger = new ConsoleLogger();
        var configuration = new FolderConfiguration(dataFolder);
        var env = new CortexEnvironment
        {
            Version = new Version(5, 1, 0),
            Hardware = new CortexHardware { MAC = "00-11-22-33-44-55", VolumeSerialNumber = "1A2B3C4D", CPU = "Example CPU", AllGPU = "Example GPU", RAM = 16L << 30, PrimaryScreenWith = 1920, PrimaryScreenHeight = 1080 },
            Software = new CortexSoftware { OSID = "example-os-id", OSName = "Windows 10", OSVersionString = "10.0.19045" },
        };
        var auth = new CortexAuthentication { User = new CortexUser { Id = "example-user", Account = "player@example.test", Token = "token" } };

        // Both settings objects read their XML files through the same folder configuration; the
        // config tests show that a missing or unreadable file is written back with defaults and a
        // warning is logged.
        var config = new DataAcquisitionConfig(configuration, logger);
        var games = new GameCollectionConfig(configuration, logger);

        // Any error from the switch lookup (request, HTTP status, server code or reply format) is
        // only printed, so the rest of the run goes ahead whatever the answer.
        try
        {
            var upload = await new DataAcquisitionClient(config.ControlServer, config.ControlServerVersion, auth, env).GetIsUploadFPSAsync();
            Console.WriteLine($"Upload FPS data: {upload}");
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Upload FPS data unknown: {ex.Message}");
        }

        BigDataManager.StorageFolder = Path.Combine(dataFolder, "bigdata");
        var service = new S3AvroService(config, auth, env, logger);
        await service.Initialize();

        // Assumes the game collection file lists at least one game with at least one ID; an empty
        // collection loads as an empty list and a bad file as null, and either makes this line
        // throw.
        var game = games.Games[0];
        var gameId = game.GameIDs[0].GMSEntryID;
        var gameName = game.GameIDs[0].Name;

        var basic = service.GetDetectModule<IBasicDataDetectModule>();
        basic.Init(env.Version.ToString(), env.Software.OSName, env.Software.OSVersionString, env.Hardware.MAC, true, false, SettingsThemes.Dark, "en");
        basic.ChangeTheme(env, SettingsThemes.Light);
        var defrag = service.GetDetectModule<IDefragDetectModule>();
        defrag.PerformDefrag();
        var diagnose = service.GetDetectModule<IDiagnoseDetectModule>();
        // 512L << 30 and 128L << 30 are 512 and 128 GiB in bytes, the unit DiagnoseResult uses for
        // disk sizes.
        diagnose.PerformDiagnose(new DiagnoseResult { OSName = "Windows 10", RAM = env.Hardware.RAM, CPU = "Example CPU", CPUCount = 1, TotalDiskSpace = 512L << 30, FreeDiskSpace = 128L << 30 });
        var library = service.GetDetectModule<IGameDetectModule>();
        library.Init(new[] { new GameLibraryGame { Id = gameId, Name = gameName, Platform = "Steam", CoverType = GameLibraryCoverTypes.Library } });
        library.SetFavourite(gameId, gameName, true);
        library.GameStart(gameId, gameName, GameLibraryLaunchTriggers.Software);
        library.GameEnd(gameId, gameName, TimeSpan.FromMinutes(30));
        library.AddGamePerformance(new GameOverlayFPSRecord { GameName = gameName, GameId = gameId, MaxFPS = 144, MinFPS = 48, AvgFPS = 97, Duration = TimeSpan.FromMinutes(30) }, game, env, logger);
        var share = service.GetDetectModule<IShareDetectModule>();
        share.CaptureScreenshot(gameName, gameId.ToString());
        share.InitScreenshotSetting(true, "Ctrl + Alt + 83", "Screenshots", ScreenshotFileTypes.PNG);
        var tweaks = service.GetDetectModule<ITweaksDetectModule>();
        tweaks.Optimize(false);
        var deals = service.GetDetectModule<IDealsDetectModule>();
        deals.Search("strategy");
        deals.AddToWishlist(gameName);
        var boost = service.GetDetectModule<IBoostDetectModule>();
        boost.RecordBoost(12, 734003200);
        boost.BeginBoost(gameName, gameId.ToString(), GameBoostBoostTriggers.ManualMainUI);
        boost.Restore(gameName, gameId.ToString(), GameBoostRestoreTriggers.Automatically);
        var profile = service.GetDetectModule<IProfileDetectModule>();
        profile.Init(new Profile { NickName = "Player", Language = "en", ActionType = ProfileActionTypes.Init });
        var window = service.GetDetectModule<IWindowDetectModule>();
        window.MinimizeViaMainUI();
        window.ShowViaSystray();
        var lifecycle = service.GetDetectModule<IApplicationLifecycleDetectModule>();
        lifecycle.Startup(false);
        var caster = service.GetDetectModule<GameCasterDetectModule>();
        caster.StartRecording(gameName, gameId.ToString(), null);
        caster.StopRecording(gameName, gameId.ToString());
        var navigation = service.GetDetectModule<INavigationBarDetectModule>();
        navigation.PageChanged("GameLibrary");
        var onboarding = service.GetDetectModule<IOnboardingDetectModule>();
        onboarding.IntroductionClosed();
        onboarding.FeatureOpened("Boost");
        var systemBoost = service.GetDetectModule<ISystemBoostDetectModule>();
        systemBoost.SystemOptimize(SystemOptimizeActionTypes.Scan, SystemOptimizeTriggers.Manual);
        var fps = service.GetDetectModule<IFPSDetectModule>();
        fps.Init(new GameOverlaySettings { EnableShowFPS = true, FPSHotkey = "F12", FPSPosition = GameOverlayPositions.RightTop });
        var generic = service.GetDetectModule<IGenericDetectModule>();
        generic.AddEvent("example", "done");

        // Only the modules listed here are asked to push by the loop below; a module fetched above
        // but left out keeps its items.
        IDetectModule[] modules = { basic, defrag, diagnose, library, share, tweaks, deals, boost, profile, window, lifecycle, caster, navigation, onboarding, systemBoost, fps, generic };
        // Each push is awaited before the next starts, so modules push one after another and never
        // at the same time.
        foreach (var module in modules)
            await module.TryPushDataItems();

        var queue = Path.GetFullPath(Path.Combine(BigDataManager.StorageFolder, BigDataManager.QueueFolderName));
        Console.WriteLine($"Queued {Directory.GetFiles(queue).Length} packages in {queue}");
        service.Release();
    }
}
