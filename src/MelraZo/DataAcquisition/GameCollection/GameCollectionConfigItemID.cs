/*
 * Names one game with a string and a GUID inside an entry.
 */
using System;

namespace MelraZo.DataAcquisition.GameCollection
{
	public class GameCollectionConfigItemID
	{
		public string Name { get; set; }
		public Guid GMSEntryID { get; set; }
	}
}
