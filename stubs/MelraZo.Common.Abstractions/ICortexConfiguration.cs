// Stand-in for the host program's configuration file service contract
// (MelraZo.Common.Abstractions), which no registry serves.
namespace MelraZo.Common.Abstractions
{
    public interface ICortexConfiguration
    {
        /// <summary>
        /// Reads the whole content of a configuration file.
        /// </summary>
        string Read(string fileName, bool isEncrypted);

        /// <summary>
        /// Replaces the whole content of a configuration file.
        /// </summary>
        void Write(string fileName, bool isEncrypted, string content);
    }
}
