/*
 * Checks how GameCollectionPathHelper.ExpandPath turns a pattern into concrete paths from
 * environment variables, registry values, the userdata folders under SteamPath and numbered
 * library folders. The last test checks how the game module records config files in a
 * game-performance item. Each test writes files under its own temporary folder through File, and
 * Dispose removes that folder and the registry keys the tests create.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MelraZo.DataAcquisition.Abstractions;
using MelraZo.DataAcquisition.GameCollection;
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using Microsoft.Win32;
using Xunit;

namespace MelraZo.DataAcquisition.Tests
{
    /// <summary>
    /// ExpandPath against this file system and Mono's registry. The helper lower-cases the whole
    /// pattern, so the files, the environment variable and the registry value use lower-case names.
    /// </summary>
    public sealed class PathHelperTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "melrazo-tests", Guid.NewGuid().ToString("N"));
        private readonly string _key = @"Software\MelraZoTests";

        public PathHelperTests() => Directory.CreateDirectory(_folder);

        public void Dispose()
        {
            // With false, a key that was never created causes no exception, which covers the tests
            // that leave the registry alone.
            Registry.CurrentUser.DeleteSubKeyTree(_key, false);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Valve\Steam", false);
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Each file holds its own relative path as text, which the GameConfig values in
        /// AddGamePerformance are checked against. The optional access time feeds the tests that
        /// select by last access.
        /// </summary>
        private string File(string relativePath, DateTime? lastAccess = null)
        {
            var path = Path.Combine(_folder, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            System.IO.File.WriteAllText(path, relativePath);
            if (lastAccess.HasValue) System.IO.File.SetLastAccessTime(path, lastAccess.Value);
            return path;
        }

        [Fact]
        public void PlainPath_ExpandsEnvironmentVariables_WithoutCheckingTheFile()
        {
            Environment.SetEnvironmentVariable("melrazo_test_dir", _folder);

            // The file does not exist, yet the path is returned. The pattern is lower-cased first,
            // so the variable is read as "melrazo_test_dir" and the rest becomes "/game/a.ini".
            Assert.Equal(new[] { _folder + "/game/a.ini" }, GameCollectionPathHelper.ExpandPath("%MELRAZO_TEST_DIR%/Game/A.ini"));
        }

        [Fact]
        public void RegistryPath_ReadsTheValueAndListsAFileOrAFolder()
        {
            var file = File("game/config/a.ini");
            File("game/config/b.ini");
            using (var key = Registry.CurrentUser.CreateSubKey(_key))
                key.SetValue("installpath", Path.Combine(_folder, "game") + "/");

            // Both "HKEY_CURRENT_USER" and "HKCU" are accepted, the value name matches in any
            // case, and the value's trailing "/" does not double the separator. A folder lists its
            // files, two here. A missing file, a missing value or an unknown hive gives an empty
            // list.
            Assert.Equal(new[] { file }, GameCollectionPathHelper.ExpandPath($"%HKEY_CURRENT_USER\\{_key}:InstallPath%/config/a.ini"));
            Assert.Equal(2, GameCollectionPathHelper.ExpandPath($"%HKCU\\{_key}:installpath%/config").Count);
            Assert.Empty(GameCollectionPathHelper.ExpandPath($"%HKCU\\{_key}:installpath%/config/missing.ini"));
            Assert.Empty(GameCollectionPathHelper.ExpandPath($"%HKCU\\{_key}:nothing%/config/a.ini"));
            Assert.Empty(GameCollectionPathHelper.ExpandPath($"%HKXX\\{_key}:installpath%/config/a.ini"));
        }

        [Fact]
        public void SteamUser_PicksTheUserFolderAccessedLast()
        {
            var steam = Path.Combine(_folder, "steam");
            File("steam/userdata/111/config/localconfig.vdf", new DateTime(2026, 1, 1));
            var newest = File("steam/userdata/222/config/localconfig.vdf", new DateTime(2026, 3, 1));
            // Folder 333 has the newest access time but not the requested file, so 222's file is
            // expected, being newer than 111's.
            File("steam/userdata/333/other.txt", new DateTime(2026, 6, 1));
            using (var key = Registry.CurrentUser.CreateSubKey(@"Software\Valve\Steam"))
                key.SetValue("SteamPath", steam);

            Assert.Equal(new[] { newest }, GameCollectionPathHelper.ExpandPath("%SteamUser%/config/localconfig.vdf"));
        }

        [Fact]
        public void SteamApps_LooksInSteamAndEachNumberedLibrary()
        {
            var steam = Path.Combine(_folder, "steam");
            var library = Path.Combine(_folder, "library");
            File("steam/steamapps/common/game/own.ini", new DateTime(2026, 1, 1));
            var inLibrary = File("library/steamapps/common/game/cfg.ini", new DateTime(2026, 2, 1));
            File("other/steamapps/common/game/cfg.ini", new DateTime(2026, 4, 1));
            // Only the numbered entry "1" counts as a library. The BaseInstallFolder_1 folder
            // holds a newer cfg.ini, yet only the library's file is expected.
            System.IO.File.WriteAllText(Path.Combine(steam, @"steamapps\libraryfolders.vdf"),
                $"\"LibraryFolders\"\n{{\n\t\"1\"\t\t\"{library}\"\n\t\"BaseInstallFolder_1\"\t\t\"{Path.Combine(_folder, "other")}\"\n}}\n");
            using (var key = Registry.CurrentUser.CreateSubKey(@"Software\Valve\Steam"))
                key.SetValue("SteamPath", steam);

            Assert.Equal(new[] { inLibrary }, GameCollectionPathHelper.ExpandPath("%SteamApps%/common/game/cfg.ini"));
            // The token also matches in lower case, and the SteamPath folder's own steamapps is
            // searched.
            Assert.Equal(new[] { Path.Combine(steam, "steamapps/common/game/own.ini") }, GameCollectionPathHelper.ExpandPath("%steamapps%/common/game/own.ini"));
        }

        [Fact]
        public async Task AddGamePerformance_RecordsFiguresHardwareAndEachConfigFile()
        {
            var first = File("one/settings.ini");
            File("two/settings.ini");
            var missing = Path.Combine(_folder, "three/settings.ini");
            var id = Guid.NewGuid();
            // The blank entry is skipped, and the second file with the same name is keyed
            // "settings.ini2". The missing path is only logged as a warning, so GameConfig ends
            // with two entries.
            var item = new GameCollectionConfigItem { ConfigPaths = new List<string> { first, " ", Path.Combine(_folder, "two/settings.ini"), missing } };
            var record = new GameOverlayFPSRecord
            {
                GameName = "G", GameId = id, MaxFPS = 144, MinFPS = 30, AvgFPS = 90.5, Duration = TimeSpan.FromMinutes(2), IsBoost = true,
                DetailFPS = new[] { new GameOverlayFPSDetail { AvgFps = 60, Percentage = 25 }, new GameOverlayFPSDetail { AvgFps = 100, Percentage = 75 } },
            };

            using (var h = await Harness.StartAsync())
            {
                h.Service.GetDetectModule<IGameDetectModule>().AddGamePerformance(record, item, h.Env, h.Logger);

                var p = Assert.Single(await h.PushAsync<IGameDetectModule>());
                Assert.Equal("GamePerformance", (string)p["DataItemType"]);
                var perf = Harness.Items(p)[0];
                Assert.Equal(id.ToString("D"), (string)perf["GameEntryID"]);
                Assert.Equal(90.5, (double)perf["AvgFPS"]);
                // Two minutes are recorded as 120 seconds. "16 GB", "1920x1080" and "Windows 10"
                // come from the harness environment.
                Assert.Equal(120d, (double)perf["Duration"]);
                Assert.Equal("16 GB", (string)perf["RAMInfo"]);
                Assert.Equal("1920x1080", (string)perf["MonitorResolution"]);
                Assert.Equal("Windows 10", (string)perf["OSInfo"]);
                Assert.True((bool)perf["IsBoost"]);
                Assert.Equal(new[] { 25d, 75d }, perf["FPSDetail"].Select(f => (double)f["Percentage"]));
                Assert.Equal("one/settings.ini", (string)perf["GameConfig"]["settings.ini"]);
                Assert.Equal("two/settings.ini", (string)perf["GameConfig"]["settings.ini2"]);
                Assert.Equal(2, perf["GameConfig"].Count());
                Assert.Contains("WARN Get game config failed, file not exist: path=" + missing, h.Logger.Lines);
            }
        }
    }
}
