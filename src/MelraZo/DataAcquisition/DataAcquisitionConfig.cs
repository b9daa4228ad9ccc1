using MelraZo.Common.Abstractions;
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace MelraZo.DataAcquisition
{
    /// <summary>
    /// Data acquisition configure, support load from configuration file and save to it.
    /// </summary>
    public class DataAcquisitionConfig
    {
        /// <summary>
        /// Big data local file name.
        /// </summary>
        private const string FileName = "BigDataConfig.xml";

        /// <summary>
        /// Both fields stay null after the parameterless constructor, which XmlSerializer uses;
        /// calling Save on such an instance throws inside the try and then fails again on the null
        /// logger.
        /// </summary>
        private readonly ICortexConfiguration _configuration;
        private readonly ICortexLogger _logger;

        /// <summary>
        /// Interval seconds to upload big data.
        /// </summary>
        public int BigDataUploadInterval { get; set; } = 3600;

        /// <summary>
        /// Whether enable directly to upload on booting.
        /// </summary>
        public bool BigDataEnableSendAtStart { get; set; } = true;

        /// <summary>
        /// FPS control server address.
        /// </summary>
        public string ControlServer { get; set; } = "https://api.example/index.php";

        /// <summary>
        /// Server API version
        /// </summary>
        public string ControlServerVersion { get; set; } = "8_0";

        /// <summary>
        /// Initialize a new instance of the <see cref="DataAcquisitionConfig"/>.
        /// </summary>
        public DataAcquisitionConfig()
        {
        }

        /// <summary>
        /// Initialize a new instance of the <see cref="DataAcquisitionConfig"/>.
        /// </summary>
        /// <param name="configuration">Service for local file access.</param>
        /// <param name="logger">Service for log wrote.</param>
        public DataAcquisitionConfig(ICortexConfiguration configuration, ICortexLogger logger)
        {
            _configuration = configuration;
            _logger = logger;

            // A failed load leaves the defaults in place and writes them back, so the next start
            // finds a valid file.
            if (!Load())
                Save();
        }

        /// <summary>
        /// Save config to local file.
        /// </summary>
        public void Save()
        {
            try
            {
                var serializer = new XmlSerializer(typeof(DataAcquisitionConfig));

                var builder = new StringBuilder();
                using (var sw = new StringWriter(builder))
                {
                    serializer.Serialize(sw, this);
                }

                _configuration.Write(FileName, false, builder.ToString());
            }
            catch (Exception ex)
            {
                _logger.Warn(ex, $"Save {FileName} failed.");
            }
        }

        /// <summary>
        /// Load config from local file.
        /// </summary>
        /// <returns>Success or not.</returns>
        private bool Load()
        {
            string configContent;
            try
            {
                configContent = _configuration.Read(FileName, false);
            }
            catch (Exception ex)
            {
                _logger.Warn(ex, $"Read {FileName} failed.");
                return false;
            }

            if (string.IsNullOrWhiteSpace(configContent))
            {
                _logger.Warn($"{FileName} is empty.");
                return false;
            }

            try
            {
                var serializer = new XmlSerializer(typeof(DataAcquisitionConfig));

                using (var sr = new StringReader(configContent))
                {
                    // The copy is field by field because deserialization builds a separate
                    // instance; any new property must be added here as well or it will silently
                    // keep its default.
                    if (!(serializer.Deserialize(sr) is DataAcquisitionConfig config))
                        throw new FormatException("Parse result is null.");

                    BigDataUploadInterval = config.BigDataUploadInterval;
                    BigDataEnableSendAtStart = config.BigDataEnableSendAtStart;
                    ControlServer = config.ControlServer;
                    ControlServerVersion = config.ControlServerVersion;
                }
            }
            catch (Exception ex)
            {
                _logger.Warn(ex, $"Parse {FileName} failed.");
                return false;
            }

            return true;
        }
    }
}
