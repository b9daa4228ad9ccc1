namespace MelraZo.DataAcquisition.Abstractions
{
    /// <summary>
    /// Outcome of a diagnose run in the host; RAM and disk sizes are in bytes.
    /// </summary>
    public class DiagnoseResult
    {
        public string OSName { get; set; }
        public string OSVersion { get; set; }
        public long RAM { get; set; }
        public string CPU { get; set; }
        public int CPUCount { get; set; }
        public string GPU { get; set; }
        public int GPUCount { get; set; }
        public long PrimaryScreenWith { get; set; }
        public long PrimaryScreenHeight { get; set; }
        public long VirtualScreenWith { get; set; }
        public long VirtualScreenHeight { get; set; }
        public long TotalDiskSpace { get; set; }
        public long FreeDiskSpace { get; set; }
    }
}
