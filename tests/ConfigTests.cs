/*
 * Tests loading and saving the two XML settings files through FolderConfiguration in a fresh
 * temporary folder. Each case writes a file, builds the settings class and checks the parsed
 * values, what was written back and the warnings ListLogger collected. xUnit builds a new instance
 * for each test, so every test gets its own folder, and Dispose deletes it.
 */
using System;
using System.IO;
using MelraZo.Common.Abstractions;
using MelraZo.DataAcquisition.GameCollection;
using Xunit;

namespace MelraZo.DataAcquisition.Tests
{
    /// <summary>
    /// BigDataConfig.xml and GameCollectionConfig.xml through the folder-backed configuration.
    /// </summary>
    public sealed class ConfigTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps the folders of separate tests and runs apart.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "melrazo-tests", Guid.NewGuid().ToString("N"));
        private readonly ListLogger _logger = new ListLogger();
        private readonly FolderConfiguration _configuration;

        public ConfigTests()
        {
            Directory.CreateDirectory(_folder);
            _configuration = new FolderConfiguration(_folder);
        }

        /// <summary>
        /// The delete is recursive, so it also removes the files that the settings classes write
        /// back.
        /// </summary>
        public void Dispose() => Directory.Delete(_folder, true);

        private string FileText(string name) => File.ReadAllText(Path.Combine(_folder, name));

        [Fact]
        public void DataAcquisitionConfig_LoadsTheFileAndSavesChanges()
        {
            // Every value here differs from the defaults (3600 and true), so the assertions prove
            // the values came from the file.
            _configuration.Write("BigDataConfig.xml", false,
                "<DataAcquisitionConfig><BigDataUploadInterval>60</BigDataUploadInterval><BigDataEnableSendAtStart>false</BigDataEnableSendAtStart>" +
                "<ControlServer>http://127.0.0.1:5000/index.php</ControlServer><ControlServerVersion>9_1</ControlServerVersion></DataAcquisitionConfig>");

            var config = new DataAcquisitionConfig(_configuration, _logger);

            Assert.Equal(60, config.BigDataUploadInterval);
            Assert.False(config.BigDataEnableSendAtStart);
            Assert.Equal("http://127.0.0.1:5000/index.php", config.ControlServer);
            Assert.Equal("9_1", config.ControlServerVersion);

            // Saving and then loading into a new instance checks the round trip through Write and
            // Read.
            config.BigDataUploadInterval = 90;
            config.Save();
            Assert.Equal(90, new DataAcquisitionConfig(_configuration, _logger).BigDataUploadInterval);
        }

        /// <summary>
        /// Null leaves the file missing; the other two cases give an empty file and truncated XML.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("")]
        [InlineData("<DataAcquisitionConfig><BigDataUploadInterval>x")]
        public void DataAcquisitionConfig_WritesTheDefaultsBackWhenTheFileIsMissingEmptyOrBad(string content)
        {
            // FolderConfiguration.Read throws when the file is missing, which is the failure the
            // null case needs.
            if (content != null) _configuration.Write("BigDataConfig.xml", false, content);

            var config = new DataAcquisitionConfig(_configuration, _logger);

            Assert.Equal(3600, config.BigDataUploadInterval);
            Assert.Contains("<BigDataUploadInterval>3600</BigDataUploadInterval>", FileText("BigDataConfig.xml"));
            Assert.Contains("<BigDataEnableSendAtStart>true</BigDataEnableSendAtStart>", FileText("BigDataConfig.xml"));
            // Single with a predicate requires exactly one warning naming the file.
            Assert.Single(_logger.Lines, l => l.StartsWith("WARN ") && l.Contains("BigDataConfig.xml"));
        }

        [Fact]
        public void GameCollectionConfig_LoadsGamesIdsPathsAndUploadTime()
        {
            var id = Guid.NewGuid();
            // The config paths keep %steamuser% as written; the test expects it back unexpanded.
            _configuration.Write("GameCollectionConfig.xml", false,
                "<GameCollectionConfig><Games><GameCollectionConfigItem>" +
                $"<GameIDs><GameCollectionConfigItemID><Name>Game</Name><GMSEntryID>{id}</GMSEntryID></GameCollectionConfigItemID></GameIDs>" +
                "<ConfigPaths><string>%steamuser%/a.ini</string><string>c:/b.ini</string></ConfigPaths>" +
                "<LatestUploadTime>2026-05-04T03:02:01</LatestUploadTime></GameCollectionConfigItem></Games></GameCollectionConfig>");

            var game = Assert.Single(new GameCollectionConfig(_configuration, _logger).Games);

            Assert.Equal("Game", game.GameIDs[0].Name);
            Assert.Equal(id, game.GameIDs[0].GMSEntryID);
            Assert.Equal(new[] { "%steamuser%/a.ini", "c:/b.ini" }, game.ConfigPaths);
            Assert.Equal(new DateTime(2026, 5, 4, 3, 2, 1), game.LatestUploadTime);
            // A well-formed file logs nothing.
            Assert.Empty(_logger.Lines);
        }

        [Fact]
        public void GameCollectionConfig_WithoutGamesLoadsEmpty_AndAMissingOrBadFileIsWrittenBack()
        {
            // An empty root parses fine and gives an empty list without a warning.
            _configuration.Write("GameCollectionConfig.xml", false, "<GameCollectionConfig />");
            Assert.Empty(new GameCollectionConfig(_configuration, _logger).Games);
            Assert.Empty(_logger.Lines);

            // Unclosed XML fails to parse, so Games stays null and the file is overwritten with a
            // GameCollectionConfig root.
            _configuration.Write("GameCollectionConfig.xml", false, "<Games>");
            Assert.Null(new GameCollectionConfig(_configuration, _logger).Games);
            Assert.Contains("<GameCollectionConfig", FileText("GameCollectionConfig.xml"));

            // With the file gone, Read throws, which leads to the read warning and another
            // write-back.
            File.Delete(Path.Combine(_folder, "GameCollectionConfig.xml"));
            new GameCollectionConfig(_configuration, _logger);
            Assert.Contains("<GameCollectionConfig", FileText("GameCollectionConfig.xml"));
            // The logger is shared by all three steps, so both warnings end up in one list;
            // Contains checks only that each is present.
            Assert.Contains("WARN Parse GameCollectionConfig.xml failed.", _logger.Lines);
            Assert.Contains("WARN Read GameCollectionConfig.xml failed.", _logger.Lines);
        }
    }
}
