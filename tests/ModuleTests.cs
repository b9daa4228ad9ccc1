/*
 * Exercises the service's detect modules: each test starts a harness, records calls through the
 * module the service built, pushes that module and checks the queued JSON packages. The assertions
 * pin how calls become items: enum values mapped to exported strings, nulls turned into empty
 * strings or kept, repeated calls merged or dropped, and which calls share a package. The package
 * order checked is the order Queued returns, by file name.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using MelraZo.DataAcquisition.Abstractions;
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Models;
using MelraZo.DataAcquisition.S3Avro.Modules;
using Xunit;
using static MelraZo.DataAcquisition.Tests.Harness;

namespace MelraZo.DataAcquisition.Tests
{
    /// <summary>
    /// One test a module: record through the module the service built, push, read the queue.
    /// </summary>
    public class ModuleTests
    {
        [Fact]
        public async Task BasicData_RecordsInitChangeAndEachSetting()
        {
            using (var h = await StartAsync())
            {
                var m = h.Service.GetDetectModule<IBasicDataDetectModule>();
                // Init takes the version as an argument, so the first item's CortexVersion is
                // "1.0" and not the environment's "3.2.1".
                m.Init("1.0", "Win", "10", "AA", true, false, SettingsThemes.Dark, "en");
                // Null strings come out as "" in the item, as the second CortexVersion shows. The
                // Light theme given here is also what the next two records report, because
                // ChangeLanguage and ChangeStart take no theme.
                m.Change(null, null, null, null, false, true, SettingsThemes.Light, "de");
                // Calls that take the environment record its version 3.2.1 as "3.2.1".
                m.ChangeLanguage(h.Env, "fr");
                m.ChangeStart(h.Env, true, true);
                m.ChangeTheme(h.Env, SettingsThemes.Dark);

                var p = Assert.Single(await h.PushAsync<IBasicDataDetectModule>());
                Assert.Equal("BasicData", (string)p["DataItemType"]);
                Assert.Equal(new[] { "Init", "Changed", "ChangeLanguage", "ChangeLaunch", "ChangeTheme" }, Values(p, "ActionType"));
                Assert.Equal(new[] { "Dark", "Light", "Light", "Light", "Dark" }, Values(p, "Theme"));
                Assert.Equal(new[] { "1.0", "", "3.2.1", "3.2.1", "3.2.1" }, Values(p, "CortexVersion"));
                Assert.Equal("fr", (string)Items(p)[2]["Language"]);
                Assert.True((bool)Items(p)[3]["MinmumToSystemTrayWhenStartWithWindows"]);
                // The first push emptied the module's buffers, so a second push queues nothing but
                // still reports success, which PushAsync requires.
                Assert.Empty(await h.PushAsync<IBasicDataDetectModule>());
            }
        }

        [Fact]
        public async Task Defrag_RecordsBothActions()
        {
            using (var h = await StartAsync())
            {
                var m = h.Service.GetDetectModule<IDefragDetectModule>();
                m.PerformDefrag();
                m.AddCustomFolder();

                // Both calls land in one Defrag package, in call order.
                var p = Assert.Single(await h.PushAsync<IDefragDetectModule>());
                Assert.Equal("Defrag", (string)p["DataItemType"]);
                Assert.Equal(new[] { "PerformDefrag", "AddedCustomFolder" }, Values(p, "DefragTypeString"));
            }
        }

        [Fact]
        public async Task Diagnose_ConvertsRamToMegabytesAndDisksToGigabytes()
        {
            using (var h = await StartAsync())
            {
                var m = h.Service.GetDetectModule<IDiagnoseDetectModule>();
                // RAM is given in bytes and recorded in megabytes: 8589934592 / 1048576 = 8192.
                // Disk sizes are recorded in gigabytes: 500107862016 / 1073741824 ≈ 465.76, and 1L
                // << 30 gives exactly 1.
                m.PerformDiagnose(new DiagnoseResult { RAM = 8589934592, TotalDiskSpace = 500107862016, FreeDiskSpace = 1L << 30, CPU = "i7", CPUCount = 1, GPUCount = 2, PrimaryScreenWith = 1920, VirtualScreenHeight = 2160 });
                // (8L << 20) + 5 bytes is 8.0000048 MB, yet the item is expected to hold exactly
                // 8, so the extra bytes do not survive the conversion. Fields left unset come out
                // as "", as OperationSystemName shows.
                m.PerformDiagnose(new DiagnoseResult { RAM = (8L << 20) + 5 });

                var p = Assert.Single(await h.PushAsync<IDiagnoseDetectModule>());
                var items = Items(p);
                Assert.Equal(8192d, (double)items[0]["SystemRAM"]);
                Assert.Equal(465.76, (double)items[0]["TotalHardDriveSpace"], 2);
                Assert.Equal(1d, (double)items[0]["FreeHardDriveSpace"]);
                Assert.Equal("i7", (string)items[0]["CPUName"]);
                // GraphicCardCount comes from GPUCount, and the multi-monitor height comes from
                // VirtualScreenHeight.
                Assert.Equal(2, (int)items[0]["GraphicCardCount"]);
                Assert.Equal(2160, (long)items[0]["MultiMonitorDesktopResolutionHeight"]);
                Assert.Equal(8d, (double)items[1]["SystemRAM"]);
                Assert.Equal("", (string)items[1]["OperationSystemName"]);
            }
        }

        [Fact]
        public async Task Game_RecordsLaunchAndLibraryEvents()
        {
            using (var h = await StartAsync())
            {
                var m = h.Service.GetDetectModule<IGameDetectModule>();
                Guid a = Guid.NewGuid(), b = Guid.NewGuid();
                // Each library game becomes its own Init item, so two games give two Init items.
                m.Init(new[]
                {
                    new GameLibraryGame { Id = a, Name = "A", Platform = "Steam", CoverType = GameLibraryCoverTypes.Custom, IsFavorite = true, Launcher = "a.exe" },
                    new GameLibraryGame { Id = b, Name = "B", Platform = "Epic", CoverType = GameLibraryCoverTypes.Default },
                });
                m.Change(new GameLibraryGame { Id = b, Name = "B", Platform = "Uplay", CoverType = GameLibraryCoverTypes.Library });
                m.Delete(b, "B");
                m.AddManually("C");
                m.AddManuallyFailed("D", "no exe");
                m.SetFavourite(a, "A", false);
                // GameStart and GameEnd for the same game merge into one LaunchGame item that
                // carries an end time, so the launch package holds a single item.
                m.GameStart(a, "A", GameLibraryLaunchTriggers.Systray);
                m.GameEnd(a, "A", TimeSpan.FromMinutes(5));

                var packages = await h.PushAsync<IGameDetectModule>();
                // LaunchGame comes first although the library calls were made earlier, so the
                // package order does not follow the order of the calls.
                Assert.Equal(new[] { "LaunchGame", "GameInformation" }, packages.Select(p => (string)p["DataItemType"]));
                var launch = Assert.Single(Items(packages[0]));
                Assert.Equal(a.ToString(), (string)launch["GameEntryID"]);
                // The Systray trigger is exported as "SystrayMiniWindow".
                Assert.Equal("SystrayMiniWindow", (string)launch["MechanismString"]);
                Assert.NotNull((string)launch["EndTime"]);
                var infos = packages[1];
                Assert.Equal(new[] { "Init", "Init", "Changed", "Delete", "AddManually", "AddManuallyFailed", "RemoveFromFavorite" }, Values(infos, "ActionTypeString"));
                // These checks cover the two Init items and the Change. "Epic" has no mapping and
                // comes out as "Unkown", spelled that way. The Default cover becomes "Icon" and
                // Library becomes "DefaultCover".
                Assert.Equal(new[] { "Steam", "Unkown", "Uplay" }, Values(infos, "DistributionPlatformString").Take(3));
                Assert.Equal(new[] { "CustomCover", "Icon", "DefaultCover" }, Values(infos, "CoverTypeString").Take(3));
                // The group follows IsFavorite: "Favorite" for game A at init, and "Normal" on the
                // RemoveFromFavorite item recorded by SetFavourite(a, "A", false).
                Assert.Equal("Favorite", (string)Items(infos)[0]["GroupString"]);
                Assert.Equal("Normal", (string)Items(infos)[6]["GroupString"]);
                // AddManuallyFailed keeps its reason in Description.
                Assert.Equal("no exe", (string)Items(infos)[5]["Description"]);
            }
        }

        [Fact]
        public async Task Share_RecordsCapturesSharingAndSettingsWithKeyNames()
        {
            using (var h = await StartAsync())
            {
                var m = h.Service.GetDetectModule<IShareDetectModule>();
                // A null game id becomes "" in GameEntryID.
                m.CaptureScreenshot("G", null);
                m.CaptureVideo("G", "id", new DateTime(2026, 1, 2, 3, 4, 5, 6), new DateTime(2026, 1, 2, 3, 5, 0));
                m.Sharing(SharingContentTypes.Video, SharingSocialNetworks.YouTube, "G", "id");
                m.InitScreenshotSetting(true, "Ctrl + 44", null, ScreenshotFileTypes.PNG);
                m.ChangeScreenshotSetting(false, "Alt + 112", "d", ScreenshotFileTypes.JPEG);
                m.InitVideoSetting(true, "Ctrl + Shift + 82", "v", "16:9", "High", null);
                m.ChangeVideoSetting(false, null, "v", "4:3", "Low", "Mic");

                var packages = await h.PushAsync<IShareDetectModule>();
                // Screenshot settings and video settings each form one package, which holds both
                // the Init item and the Changed item.
                Assert.Equal(new[] { "CaptureScreenshot", "CaptureVideo", "Sharing", "ScreenshotSetting", "VideoSetting" }, packages.Select(p => (string)p["DataItemType"]));
                Assert.Equal("", (string)Items(packages[0])[0]["GameEntryID"]);
                // Times are written with zero-padded milliseconds, so 6 ms appears as ".006".
                Assert.Equal("2026-01-02 03:04:05.006", (string)Items(packages[1])[0]["StartTime"]);
                Assert.Equal("YouTube", (string)Items(packages[2])[0]["SocialNetworkString"]);
                // Hotkeys lose the spaces around "+" and the trailing key number is replaced by a
                // key name: "Ctrl + 44" is expected as "Ctrl+PrintScreen" and "Alt + 112" as
                // "Alt+F1".
                Assert.Equal(new[] { "Ctrl+PrintScreen", "Alt+F1" }, Values(packages[3], "Shortcut"));
                Assert.Equal(new[] { "Init", "Changed" }, Values(packages[3], "ActionTypeString"));
                // A null video shortcut comes out as "".
                Assert.Equal(new[] { "Ctrl+Shift+R", "" }, Values(packages[4], "Shortcut"));
                Assert.Equal(new[] { "Init", "Changed" }, Values(packages[4], "ActionTypeString"));
            }
        }

        [Fact]
        public async Task Tweaks_RecordsEachAction()
        {
            using (var h = await StartAsync())
            {
                var m = h.Service.GetDetectModule<ITweaksDetectModule>();
                m.Optimize(true);
                m.Optimize(false);
                m.RevertToWindowsDefault();
                m.RevertToIxtelinDefault();
                m.ImportTweaks();
                m.ExportTweaks();

                var p = Assert.Single(await h.PushAsync<ITweaksDetectModule>());
                // Optimize(true) records "CustomOptimized" and Optimize(false) records
                // "RecommendedOptimized". Every other call maps to its own action.
                Assert.Equal(new[] { "CustomOptimized", "RecommendedOptimized", "RevertToWindowsDefault", "RevertToIxtelinDefault", "Import", "Export" }, Values(p, "ActionTypeString"));
            }
        }

        [Fact]
        public async Task Deals_RecordsEachKindAsItsOwnBatch()
        {
            using (var h = await StartAsync())
            {
                var m = h.Service.GetDetectModule<IDealsDetectModule>();
                m.InitSetting(true);
                m.ChangeSetting(false);
                m.Search("rpg");
                m.AddComment("G", 3);
                // A second comment on the same game replaces the first, so the DealsAddComment
                // package holds one item with Grade 5.
                m.AddComment("G", 5);
                m.ComparePrice("G");
                // Artwork feedback is exported as "Cover".
                m.Feedback("G", Abstractions.DealsFeedbackTypes.Artwork);
                m.Feedback("G", Abstractions.DealsFeedbackTypes.Price);
                m.NavigateToBuyPage("G", "Shop", "http://shop.test/g");
                m.Share("G", DealsSocialPlatforms.Twitter);
                m.AddToWishlist("G");
                m.RemoveFromWishlist("G");
                m.RecommendedGamesClick(7, "G", DealsGameClickTypes.DetailClicked);
                // An identical repeated click is not recorded twice, so the DealsRecommended
                // package holds a single item.
                m.RecommendedGamesClick(7, "G", DealsGameClickTypes.DetailClicked);
                m.RelatedGamesClick(8, "H", DealsGameClickTypes.ComparePriceClicked);

                var packages = await h.PushAsync<IDealsDetectModule>();
                // Each kind of call forms its own package. The exceptions are Init and Change,
                // which share DealsSetting, and add and remove, which share DealsWishlist.
                Assert.Equal(new[] { "DealsSetting", "DealsSearch", "DealsAddComment", "DealsComparePrice", "DealsFeedback", "DealsNavigateToBuyPage", "DealsShare", "DealsWishlist", "DealsRecommended", "DealsRelatedGames" },
                    packages.Select(p => (string)p["DataItemType"]));
                Assert.Equal(new[] { "Init", "Changed" }, Values(packages[0], "ActionTypeString"));
                Assert.Equal(5d, (double)Assert.Single(Items(packages[2]))["Grade"]);
                Assert.Equal(new[] { "Cover", "Price" }, Values(packages[4], "DealsFeedbackTypeString"));
                Assert.Equal("Twitter", (string)Items(packages[6])[0]["SocialNetworkString"]);
                Assert.Equal(new[] { "Add", "Remove" }, Values(packages[7], "ActionTypeString"));
                Assert.Single(Items(packages[8]));
                Assert.Equal("ComparePriceClicked", (string)Items(packages[9])[0]["ActionTypeString"]);
            }
        }

        [Fact]
        public async Task Boost_RecordsBoostRestoreAndSettingsWithKeyNames()
        {
            using (var h = await StartAsync())
            {
                var m = h.Service.GetDetectModule<IBoostDetectModule>();
                // These counts apply to the next boost only: the first BeginBoost reports 4
                // suspended processes and the second reports 0.
                m.RecordBoost(4, 1024);
                m.BeginBoost("G", "id", GameBoostBoostTriggers.ManualHotkey);
                // A null game id is accepted. The trigger maps ManualHotkey to
                // "ManuallyViaKeyboardShortcut" and AutomaticFlyOut to "AutoViaMainUI".
                m.BeginBoost("G", null, GameBoostBoostTriggers.AutomaticFlyOut);
                m.Restore("G", "id", GameBoostRestoreTriggers.Automatically);
                var settings = new GameBoostSettings { Mode = GameBoostModes.Advanced, BoostHotkey = "Ctrl + Alt + 66", RestoreHotkey = "Ctrl + Alt + 999", ExitGameDesktopHotkey = "F5", SelectedProcesses = new[] { "a.exe" } };
                m.InitBoostSetting(settings);
                // The same settings object is changed after Init, yet the Init item still reports
                // "Custom" (from Advanced) while the Changed item reports "Recommend" (from
                // Standard), so the values are taken at call time.
                settings.Mode = GameBoostModes.Standard;
                m.ChangeBoostSetting(settings);

                var packages = await h.PushAsync<IBoostDetectModule>();
                Assert.Equal(new[] { "Boost", "Restore", "BoostSetting" }, packages.Select(p => (string)p["DataItemType"]));
                Assert.Equal(new[] { "ManuallyViaKeyboardShortcut", "AutoViaMainUI" }, Values(packages[0], "ActionType"));
                Assert.Equal(new[] { "4", "0" }, Values(packages[0], "SuspendedProcessCount"));
                Assert.Equal("Auto", (string)Items(packages[1])[0]["ActionTypeString"]);
                Assert.Equal(new[] { "Init", "Changed" }, Values(packages[2], "ActionType"));
                Assert.Equal(new[] { "Custom", "Recommend" }, Values(packages[2], "BoostMode"));
                // "Ctrl + Alt + 66" is expected as "Ctrl+Alt+B".
                Assert.Equal("Ctrl+Alt+B", (string)Items(packages[2])[0]["BoostHotkey"]);
                Assert.Equal("a.exe", (string)Items(packages[2])[0]["BoostProcesses"][0]);
            }
        }

        [Fact]
        public async Task Profile_StoresTheCallersRecords()
        {
            using (var h = await StartAsync())
            {
                var m = h.Service.GetDetectModule<IProfileDetectModule>();
                m.Init(new Profile { NickName = "n", Gender = Genders.Female, ActionType = ProfileActionTypes.Init });
                // The module stores the caller's Profile fields, ActionType included. This profile
                // leaves Gender unset and is expected to export "Male".
                m.Change(new Profile { NickName = "m", Age = 30, ActionType = ProfileActionTypes.Changed });

                var p = Assert.Single(await h.PushAsync<IProfileDetectModule>());
                Assert.Equal(new[] { "n", "m" }, Values(p, "NickName"));
                Assert.Equal(new[] { "Female", "Male" }, Values(p, "GenderString"));
                Assert.Equal(new[] { "Init", "Changed" }, Values(p, "ActionTypeString"));
            }
        }

        [Fact]
        public async Task Window_RecordsEachActionWithItsSource()
        {
            using (var h = await StartAsync())
            {
                var m = h.Service.GetDetectModule<IWindowDetectModule>();
                m.MaximumViaMainUI();
                m.NormalSizeViaMainUI();
                m.MinimizeViaMainUI();
                m.HideViaMainUI();
                m.HideViaAuto();
                m.ShowViaSystray();
                m.ShowViaSystrayMinWindow();
                m.ShowViaAuto();

                var p = Assert.Single(await h.PushAsync<IWindowDetectModule>());
                // Each call gives one item whose action and source follow the method name.
                // "Minmum" is the exported spelling.
                Assert.Equal(new[] { "Maximum", "Normal", "Minmum", "Hide", "Hide", "Show", "Show", "Show" }, Values(p, "ActionTypeString"));
                Assert.Equal(new[] { "MainUI", "MainUI", "MainUI", "MainUI", "Auto", "Systray", "SystrayMiniWindow", "Auto" }, Values(p, "UITypeString"));
            }
        }

        [Fact]
        public async Task ApplicationLifecycle_RecordsStartupOnceAndBothQuits()
        {
            using (var h = await StartAsync())
            {
                var m = h.Service.GetDetectModule<IApplicationLifecycleDetectModule>();
                m.Startup(true);
                // Only the first Startup is recorded and this one adds no item. The first call's
                // argument appears as IsProVersion, and the startup item carries the "Auto" UI
                // type.
                m.Startup(false);
                m.QuitViaMainUI();
                m.QuitViaSystray();

                var p = Assert.Single(await h.PushAsync<IApplicationLifecycleDetectModule>());
                Assert.Equal(new[] { "Startup", "Quit", "Quit" }, Values(p, "ActionType"));
                Assert.Equal(new[] { "Auto", "MainUI", "Systray" }, Values(p, "UIType"));
                Assert.True((bool)Items(p)[0]["IsProVersion"]);
            }
        }

        [Fact]
        public async Task GameCaster_RecordsSessionsConfigsAndPlugEvents()
        {
            using (var h = await StartAsync())
            {
                // This module is fetched by its class rather than an interface.
                var m = h.Service.GetDetectModule<GameCasterDetectModule>();
                m.CaptureImage("G", "id");
                m.StartRecording("G", "id", "cam");
                m.StopRecording("G", "id");
                m.StartRecording("G", "id", null);
                m.StopStreaming("G", "id");
                m.SetBasicConfig(new GameCasterBasicConfig { IsEnableGamecaster = true });
                m.SetStreamConfig(new GameCasterStreamConfig());
                m.SetCaptureConfig(new GameCasterCaptureConfig { VideoFPS = 60 });
                m.SetDevicesConfig(new GameCasterDevicesConfig());
                m.SetFPSConfig(new GameCasterFPSConfig { IsShowFPSOverlay = true });
                m.SetShortcutKeyConfig(new GameCasterShortcutKeyConfig());
                m.SetSimbaConfig(new GameCasterSimbaConfig());
                m.RecordSimbaPlugEvent(SimbaPlugEventActionTypes.PlugOut);

                var packages = await h.PushAsync<GameCasterDetectModule>();
                // The actions package comes first, then one package for each config setter and one
                // for the plug event.
                Assert.Equal(new[] { "GameCaster", "GameCasterBasicConfig", "GameCasterStreamConfig", "GameCasterCaptureConfig", "GameCasterDevicesConfig", "GameCasterFPSConfig", "GameCasterShortcutKeyConfig", "GameCasterSimbaConfig", "SimbaPlugEvent" },
                    packages.Select(p => (string)p["DataItemType"]));
                var actions = packages[0];
                Assert.Equal(new[] { "CaptureImage", "StartRecording", "StopRecording", "StartRecording", "StopStreaming" }, Values(actions, "ActionTypeString"));
                // Session ids tie a start to the next stop: CaptureImage has none, each
                // StartRecording opens a new id, and the StopRecording or StopStreaming that
                // follows reuses it.
                var sessions = Values(actions, "SessionID");
                Assert.Null(sessions[0]);
                Assert.Equal(sessions[1], sessions[2]);
                Assert.Equal(sessions[3], sessions[4]);
                Assert.NotEqual(sessions[1], sessions[3]);
                // The device passed to StartRecording is kept as ExternalDevice, and the second
                // StartRecording shows a null device is accepted.
                Assert.Equal("cam", (string)Items(actions)[1]["ExternalDevice"]);
                Assert.True((bool)Items(packages[1])[0]["IsEnableGamecaster"]);
                Assert.Equal(60, (int)Items(packages[3])[0]["VideoFPS"]);
                Assert.Equal("PlugOut", (string)Items(packages[8])[0]["ActionTypeString"]);
            }
        }

        [Fact]
        public async Task NavigationBar_RecordsPageChanges()
        {
            using (var h = await StartAsync())
            {
                var m = h.Service.GetDetectModule<INavigationBarDetectModule>();
                m.PageChanged("Deals");
                m.PageChanged("Boost");

                var p = Assert.Single(await h.PushAsync<INavigationBarDetectModule>());
                // Each PageChanged gives a CurrentPageChanged item with the page name as
                // SecondLevelPage.
                Assert.Equal(new[] { "Deals", "Boost" }, Values(p, "SecondLevelPage"));
                Assert.Equal(new[] { "CurrentPageChanged", "CurrentPageChanged" }, Values(p, "ActionTypeString"));
            }
        }

        [Fact]
        public async Task Onboarding_RecordsIntroductionAndFeaturesApart()
        {
            using (var h = await StartAsync())
            {
                var m = h.Service.GetDetectModule<IOnboardingDetectModule>();
                m.FeatureOpened("boost");
                m.IntroductionClosed();
                m.FeatureBeenGoThrough("boost");
                m.FeatureSkipped("deals");

                var packages = await h.PushAsync<IOnboardingDetectModule>();
                // IntroductionClosed goes to its own OnboardingIntroduction package. Opened,
                // gone-through and skipped features share OnboardingFeature, in call order.
                Assert.Equal(new[] { "OnboardingIntroduction", "OnboardingFeature" }, packages.Select(p => (string)p["DataItemType"]));
                Assert.Equal("Close", (string)Items(packages[0])[0]["ActionTypeString"]);
                Assert.Equal(new[] { "Open", "GoThrough", "Skip" }, Values(packages[1], "ActionTypeString"));
                Assert.Equal(new[] { "boost", "boost", "deals" }, Values(packages[1], "FeatureName"));
            }
        }

        [Fact]
        public async Task SystemBoost_RecordsCleanerAndOptimize()
        {
            using (var h = await StartAsync())
            {
                var m = h.Service.GetDetectModule<ISystemBoostDetectModule>();
                m.SystemCleanerOptimize();
                m.SystemOptimize(SystemOptimizeActionTypes.Scan, SystemOptimizeTriggers.Schedule);

                var packages = await h.PushAsync<ISystemBoostDetectModule>();
                // SystemCleanerOptimize records a SystemCleaner item with action "Optimize".
                // SystemOptimize goes to a separate package that carries both its action and its
                // trigger.
                Assert.Equal(new[] { "SystemCleaner", "SystemOptimize" }, packages.Select(p => (string)p["DataItemType"]));
                Assert.Equal("Optimize", (string)Items(packages[0])[0]["ActionTypeString"]);
                Assert.Equal("Scan", (string)Items(packages[1])[0]["ActionTypeString"]);
                Assert.Equal("Schedule", (string)Items(packages[1])[0]["TriggerString"]);
            }
        }

        [Fact]
        public async Task FPS_RecordsInitAndChangedWithMappedPosition()
        {
            using (var h = await StartAsync())
            {
                var m = h.Service.GetDetectModule<IFPSDetectModule>();
                m.Init(new GameOverlaySettings { EnableShowFPS = true, FPSHotkey = "F12", FPSPosition = GameOverlayPositions.RightBottom });
                m.Changed(new GameOverlaySettings { EnableRecordFPS = true, FPSPosition = GameOverlayPositions.LeftCenter });

                var p = Assert.Single(await h.PushAsync<IFPSDetectModule>());
                Assert.Equal("FPSConfig", (string)p["DataItemType"]);
                Assert.Equal(new[] { "Init", "Changed" }, Values(p, "ActionTypeString"));
                // RightBottom is exported as "BottomRight" while LeftCenter keeps its name, and
                // FPSHotkey becomes DisplayHideShortcut.
                Assert.Equal(new[] { "BottomRight", "LeftCenter" }, Values(p, "DisplayPostionString"));
                Assert.Equal("F12", (string)Items(p)[0]["DisplayHideShortcut"]);
            }
        }

        [Fact]
        public async Task Generic_RecordsKeyValueEvents()
        {
            using (var h = await StartAsync())
            {
                var m = h.Service.GetDetectModule<IGenericDetectModule>();
                m.AddEvent("k1", "v1");
                m.AddEvent("k2", null);

                var p = Assert.Single(await h.PushAsync<IGenericDetectModule>());
                Assert.Equal("GenericEvent", (string)p["DataItemType"]);
                Assert.Equal(new[] { "k1", "k2" }, Values(p, "Key"));
                // A null value stays null in the item and does not become "".
                Assert.Equal(new[] { "v1", null }, Values(p, "Value"));
            }
        }
    }
}
