// Plain stand-ins for the host program's services, which the host (not part of this project)
// normally hands in. Tests and the example pass these to the library.
using System;
using System.IO;

namespace MelraZo.Common.Abstractions
{
    /// <summary>
    /// Writes each log line to the console.
    /// </summary>
    public class ConsoleLogger : ICortexLogger
    {
        public void Info(string message) => Write("INFO", message, null);
        public void Warn(string message) => Write("WARN", message, null);
        public void Warn(Exception ex, string message) => Write("WARN", message, ex);
        public void Error(string message) => Write("ERROR", message, null);
        public void Error(Exception ex, string message) => Write("ERROR", message, ex);

        private static void Write(string level, string message, Exception ex)
        {
            Console.WriteLine(ex == null ? $"[{level}] {message}" : $"[{level}] {message} {ex.GetType().Name}: {ex.Message}");
        }
    }

    /// <summary>
    /// Reads and writes configuration files in the folder it is given. Writes no encryption.
    /// </summary>
    public class FolderConfiguration : ICortexConfiguration
    {
        public FolderConfiguration(string folder)
        {
            Folder = folder;
        }

        public string Folder { get; }

        public string Read(string fileName, bool isEncrypted) => File.ReadAllText(Path.Combine(Folder, fileName));

        public void Write(string fileName, bool isEncrypted, string content)
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, fileName), content);
        }
    }

    /// <summary>
    /// An environment whose values the caller sets.
    /// </summary>
    public class CortexEnvironment : ICortexEnvironment
    {
        public Version Version { get; set; } = new Version(1, 0);
        public CortexHardware Hardware { get; set; } = new CortexHardware();
        public CortexSoftware Software { get; set; } = new CortexSoftware();
    }

    /// <summary>
    /// An authentication whose signed-in user the caller sets; null means nobody is signed in.
    /// </summary>
    public class CortexAuthentication : ICortexAuthentication
    {
        public CortexUser User { get; set; }
    }
}
