// Stand-in for the host program's environment service contract (MelraZo.Common.Abstractions),
// which no registry serves. Only the members this library reads.
using System;

namespace MelraZo.Common.Abstractions
{
    public interface ICortexEnvironment
    {
        Version Version { get; }
        CortexHardware Hardware { get; }
        CortexSoftware Software { get; }
    }

    public class CortexHardware
    {
        public string MAC { get; set; }
        public string VolumeSerialNumber { get; set; }
        public string CPU { get; set; }
        public string AllGPU { get; set; }
        /// <summary>
        /// Installed memory in bytes.
        /// </summary>
        public long RAM { get; set; }
        public int PrimaryScreenWith { get; set; }
        public int PrimaryScreenHeight { get; set; }
    }

    public class CortexSoftware
    {
        public string OSID { get; set; }
        public string OSName { get; set; }
        public string OSVersionString { get; set; }
    }
}
