using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// Defines the <see cref="FPSRecord" />
    /// </summary>
    [DataContract]
    public class FPSRecord
    {
        /// <summary>
        /// Gets or sets the GameName
        /// Field: GameName
        /// Type: String
        /// </summary>
        [DataMember]
        public string GameName {get;set;}

        /// <summary>
        /// Gets or sets the GameEntryID
        /// Field: GameEntryID
        /// Type: String
        /// </summary>
        [DataMember]
        public string GameEntryID {get;set;}

        /// <summary>
        /// Gets or sets the MaxFPS
        /// Field: MaxFPS
        /// Type: Double
        /// </summary>
        [DataMember]
        public double MaxFPS {get;set;}

        /// <summary>
        /// Gets or sets the MinFPS
        /// Field: MinFPS
        /// Type: Double
        /// </summary>
        [DataMember]
        public double MinFPS {get;set;}

        /// <summary>
        /// Gets or sets the AvgFPS
        /// Field: AvgFPS
        /// Type: Double
        /// </summary>
        [DataMember]
        public double AvgFPS {get;set;}

        /// <summary>
        /// Gets or sets the EndTime
        /// Field: EndTime
        /// Type: String
        /// </summary>
        [DataMember]
        public string EndTime {get;set;}

        /// <summary>
        /// Gets or sets the Duration
        /// Field: Duration
        /// Type: Double
        /// </summary>
        [DataMember]
        public double Duration {get;set;}

        /// <summary>
        /// Gets or sets the CPUInfo
        /// Field: CPUInfo
        /// Type: String
        /// </summary>
        [DataMember]
        public string CPUInfo {get;set;}

        /// <summary>
        /// Gets or sets the GPUInfo
        /// Field: GPUInfo
        /// Type: String
        /// </summary>
        [DataMember]
        public string GPUInfo {get;set;}

        /// <summary>
        /// Gets or sets the RAMInfo
        /// Field: RAMInfo
        /// Type: String
        /// </summary>
        [DataMember]
        public string RAMInfo {get;set;}

        /// <summary>
        /// Gets or sets the OSInfo
        /// Field: OSInfo
        /// Type: String
        /// </summary>
        [DataMember]
        public string OSInfo {get;set;}

        /// <summary>
        /// Gets or sets the MonitorResolution
        /// Field: MonitorResolution
        /// Type: String
        /// </summary>
        [DataMember]
        public string MonitorResolution {get;set;}

        /// <summary>
        /// Gets or sets a value indicating whether BoostEnabled
        /// Field: BoostEnabled
        /// Type: Boolean
        /// </summary>
        [DataMember]
        public bool BoostEnabled {get;set;}
    }
}
