/*
 * Holds one game session's frame-rate summary together with text descriptions of the CPU, GPU,
 * RAM, OS and monitor, as a data contract built from auto-properties. No value is computed or
 * checked here. The min, max and average figures, the detail list and the duration are whatever
 * the caller assigns. Both collections start out null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    [DataContract]
    public class GamePerformance
    {
        [DataMember]
        public string GameName { get; set; }

        [DataMember]
        public string GameEntryID { get; set; }

        [DataMember]
        public double MaxFPS { get; set; }

        [DataMember]
        public double MinFPS { get; set; }

        [DataMember]
        public double AvgFPS { get; set; }

        /// <summary>
        /// Each entry pairs an average frame rate with a percentage; nothing here checks that the
        /// percentages add up to any total or that the list is non-empty.
        /// </summary>
        [DataMember]
        public List<GamePerformanceFpsPart> FPSDetail { get; set; }

        [DataMember]
        public string EndTime { get; set; }

        [DataMember]
        public double Duration { get; set; }

        [DataMember]
        public string CPUInfo { get; set; }

        [DataMember]
        public string GPUInfo { get; set; }

        [DataMember]
        public string RAMInfo { get; set; }

        [DataMember]
        public string OSInfo { get; set; }

        [DataMember]
        public string MonitorResolution { get; set; }

        /// <summary>
        /// Dictionary keys must be unique and non-null; adding a duplicate key through Add throws.
        /// </summary>
        [DataMember]
        public Dictionary<string, string> GameConfig { get; set; }

        [DataMember]
        public bool IsBoost { get; set; }
    }
}
