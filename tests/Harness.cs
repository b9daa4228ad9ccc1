/*
 * Builds the data-acquisition service over a fresh temporary storage folder, lets a test record
 * through its detect modules, and reads back the JSON packages a push writes to the folder's
 * queue. StartAsync builds and initializes the service, PushAsync pushes one module and hands over
 * to Queued, which reads and deletes each queued file, and Dispose releases the service and
 * removes the folder. The storage folder is a static setting on BigDataManager, so only one
 * harness may be live at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Ixtelin.BigDataSdk;
using MelraZo.Common.Abstractions;
using MelraZo.DataAcquisition;
using MelraZo.DataAcquisition.S3Avro;
using Newtonsoft.Json.Linq;
using Xunit;

// The BigData stand-in's folder is a process-wide setting, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MelraZo.DataAcquisition.Tests
{
    /// <summary>
    /// Records log lines so tests can see what was only logged.
    /// </summary>
    internal class ListLogger : ICortexLogger
    {
        /// <summary>
        /// Only the message is kept, and the exception overloads drop their exception, so
        /// assertions match on the prefixed text alone.
        /// </summary>
        public List<string> Lines { get; } = new List<string>();
        public void Info(string message) => Lines.Add("INFO " + message);
        public void Warn(string message) => Lines.Add("WARN " + message);
        public void Warn(Exception ex, string message) => Lines.Add("WARN " + message);
        public void Error(string message) => Lines.Add("ERROR " + message);
        public void Error(Exception ex, string message) => Lines.Add("ERROR " + message);
    }

    /// <summary>
    /// The service as the host builds it, over the stand-ins, with the BigData stand-in in a
    /// folder of its own.
    /// </summary>
    internal sealed class Harness : IDisposable
    {
        public Harness(DataAcquisitionConfig config = null)
        {
            Folder = Path.Combine(Path.GetTempPath(), "melrazo-tests", Guid.NewGuid().ToString("N"));
            // This static setting must be assigned before the service is built, and it is shared
            // with any other live harness.
            BigDataManager.StorageFolder = Folder;
            // These figures reach the recorded items: 16L << 30 is 17179869184 bytes, which a
            // game-performance item reports as "16 GB", and version 3.2.1 becomes the
            // CortexVersion "3.2.1" of records that take the environment.
            Env = new CortexEnvironment
            {
                Version = new Version(3, 2, 1),
                Hardware = new CortexHardware { MAC = "AA", VolumeSerialNumber = "12", CPU = "cpu", AllGPU = "gpu", RAM = 16L << 30, PrimaryScreenWith = 1920, PrimaryScreenHeight = 1080 },
                Software = new CortexSoftware { OSID = "X", OSName = "Windows 10", OSVersionString = "10.0" },
            };
            Auth = new CortexAuthentication { User = new CortexUser { Id = "user-1", Account = "acc", Token = "tok" } };
            Service = new S3AvroService(config ?? new DataAcquisitionConfig(), Auth, Env, Logger);
        }

        public string Folder { get; }
        public CortexEnvironment Env { get; }
        public CortexAuthentication Auth { get; }
        public ListLogger Logger { get; } = new ListLogger();
        public S3AvroService Service { get; }

        public static async Task<Harness> StartAsync()
        {
            var harness = new Harness();
            await harness.Service.Initialize();
            return harness;
        }

        /// <summary>
        /// Pushes the module's buffers and returns the packages that reached the queue.
        /// </summary>
        public async Task<List<JObject>> PushAsync<T>() where T : MelraZo.DataAcquisition.S3Avro.Interfaces.IDetectModule
        {
            // The push must report success, even when nothing is buffered, or the test fails here.
            Assert.True(await Service.GetDetectModule<T>().TryPushDataItems());
            return Queued();
        }

        public static JToken[] Items(JObject package) => package["DataItems"].ToArray();

        public static string[] Values(JObject package, string key) => Items(package).Select(i => (string)i[key]).ToArray();

        public List<JObject> Queued()
        {
            var queue = Path.Combine(Folder, BigDataManager.QueueFolderName);
            var packages = new List<JObject>();
            // Sorting by file name fixes the package order, and deleting each file means the next
            // call sees only packages written after this one.
            foreach (var f in Directory.GetFiles(queue).OrderBy(f => f))
            {
                packages.Add(JObject.Parse(File.ReadAllText(f)));
                File.Delete(f);
            }
            return packages;
        }

        public void Dispose()
        {
            Service.Release();
            // An IOException while removing the folder is swallowed, so a file that cannot be
            // deleted does not fail the test.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
