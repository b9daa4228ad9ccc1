/*
 * One game entry in the XML config: its IDs, config paths and latest upload time.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MelraZo.DataAcquisition.GameCollection
{
	public class GameCollectionConfigItem
	{
		public List<GameCollectionConfigItemID> GameIDs { get; set; }

		public List<string> ConfigPaths { get; set; }

		public DateTime LatestUploadTime { get; set; }
	}
}
