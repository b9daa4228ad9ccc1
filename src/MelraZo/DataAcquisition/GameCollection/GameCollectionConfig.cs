/*
 * Loads and saves the game collection list as XML through ICortexConfiguration. The two-argument
 * constructor tries Load and, if reading, an empty file or parsing fails, writes the current state
 * back with Save. Every failure is logged as a warning rather than thrown, and only the public
 * Games list is serialized.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using MelraZo.Common.Abstractions;

namespace MelraZo.DataAcquisition.GameCollection
{
	public class GameCollectionConfig
	{
		private const string FileName = "GameCollectionConfig.xml";
		private readonly ICortexConfiguration _cortexCfg;
		private readonly ICortexLogger _logger;

		public List<GameCollectionConfigItem> Games { get; set; }

		/// <summary>
		/// XmlSerializer needs this parameterless constructor to create instances during Load.
		/// </summary>
		public GameCollectionConfig() { }

		public GameCollectionConfig(ICortexConfiguration cortexCfg, ICortexLogger logger)
		{
			_cortexCfg = cortexCfg;
			_logger = logger;

			if (!Load())
			{
				Save();
			}
		}

		private bool Load()
		{
			string xmlStr = null;

			// Read xml
			try
			{
				xmlStr = _cortexCfg.Read(FileName, false);
			}
			catch (Exception ex)
			{
				_logger.Warn(ex, "Read GameCollectionConfig.xml failed.");
				return false;
			}

			// Is empty
			if (string.IsNullOrWhiteSpace(xmlStr))
			{
				_logger.Warn("GameCollectionConfig.xml is empty.");
				return false;
			}

			// Deserialize
			try
			{
				var serializer = new XmlSerializer(GetType());
				using (StringReader reader = new StringReader(xmlStr))
				{
					var cfg = serializer.Deserialize(reader) as GameCollectionConfig;
					// Only Games is copied from the deserialized instance, and a missing list
					// becomes empty. A null cast result throws here and is caught below.
					Games = cfg.Games ?? new List<GameCollectionConfigItem>();
				}
			}
			catch (Exception ex)
			{
				_logger.Warn(ex, "Parse GameCollectionConfig.xml failed.");
				return false;
			}

			return true;
		}

		private void Save()
		{
			try
			{
				StringBuilder builder = new StringBuilder();
				using (StringWriter writer = new StringWriter(builder))
				{
					XmlSerializer serializer = new XmlSerializer(GetType());
					serializer.Serialize(writer, this);
				}
				_cortexCfg.Write(FileName, false, builder.ToString());
			}
			catch (Exception ex)
			{
				_logger.Warn(ex, "Save GameCollectionConfig.xml failed.");
			}
		}
	}
}
