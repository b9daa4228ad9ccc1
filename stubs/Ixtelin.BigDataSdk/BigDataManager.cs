// Stand-in for the maker's upload SDK (Ixtelin.BigDataSdk), which no registry serves.
// It does the work on this machine: a queued package is written as JSON to a file in
// StorageFolder/queue, and a push (on the interval or when asked) moves every queued file to
// StorageFolder/uploaded, which stands in for the storage server.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Ixtelin.BigDataSdk
{
    public enum BigDataPushStatus
    {
        PUSH_SAVE_FAIL,
        REQ_SERVER_DONE,
    }

    public class BigDataPushStatusEventArgs : EventArgs
    {
        public BigDataPushStatusEventArgs(BigDataPushStatus status, string filePath)
        {
            Status = status;
            FilePath = filePath;
        }

        public BigDataPushStatus Status { get; }
        public string FilePath { get; }
    }

    public class BigDataSDKException : Exception
    {
        public BigDataSDKException(string message) : base(message) { }
    }

    public interface IBigDataManager
    {
        event EventHandler<BigDataPushStatusEventArgs> BigDataPushStatusEvent;
        Task StartAsync();
        Task ChangeTimeIntervalAsync(TimeSpan interval, bool pushNow);
        Task<bool> QueueSerializableDataAsync(object data, bool pushNow);
        Task PushDataAsync();
        void Stop();
    }

    public class BigDataManager : IBigDataManager
    {
        public const string QueueFolderName = "queue";
        public const string UploadedFolderName = "uploaded";

        /// <summary>
        /// The folder that managers created from now on keep their queue and uploaded files in.
        /// </summary>
        public static string StorageFolder { get; set; } = Path.Combine(Path.GetTempPath(), "Ixtelin.BigDataSdk");

        private readonly object _pushLock = new object();
        private readonly string _queueFolder;
        private readonly string _uploadedFolder;
        private static readonly TimeSpan DefaultInterval = TimeSpan.FromMinutes(30);
        private Timer _timer;

        public BigDataManager(string appName, string appId)
        {
            _queueFolder = Path.Combine(StorageFolder, QueueFolderName);
            _uploadedFolder = Path.Combine(StorageFolder, UploadedFolderName);
        }

        public event EventHandler<BigDataPushStatusEventArgs> BigDataPushStatusEvent;

        public Task StartAsync()
        {
            Directory.CreateDirectory(_queueFolder);
            Directory.CreateDirectory(_uploadedFolder);
            _timer = new Timer(_ => PushDataAsync(), null, DefaultInterval, DefaultInterval);
            return Task.CompletedTask;
        }

        public Task ChangeTimeIntervalAsync(TimeSpan interval, bool pushNow)
        {
            if (_timer == null)
                throw new BigDataSDKException("The manager is not started.");
            _timer.Change(interval, interval);
            return pushNow ? PushDataAsync() : Task.CompletedTask;
        }

        public async Task<bool> QueueSerializableDataAsync(object data, bool pushNow)
        {
            if (_timer == null)
                return false;
            var path = Path.Combine(_queueFolder, $"{DateTime.UtcNow.Ticks:D19}_{Guid.NewGuid():N}.json");
            try
            {
                File.WriteAllText(path, JsonConvert.SerializeObject(data));
            }
            catch (Exception)
            {
                Raise(BigDataPushStatus.PUSH_SAVE_FAIL, path);
                return false;
            }
            if (pushNow)
                await PushDataAsync();
            return true;
        }

        public Task PushDataAsync()
        {
            lock (_pushLock)
            {
                var files = Directory.Exists(_queueFolder) ? Directory.GetFiles(_queueFolder).OrderBy(f => f) : Enumerable.Empty<string>();
                foreach (var file in files)
                {
                    var target = Path.Combine(_uploadedFolder, Path.GetFileName(file));
                    try
                    {
                        File.Move(file, target);
                    }
                    catch (Exception)
                    {
                        Raise(BigDataPushStatus.PUSH_SAVE_FAIL, file);
                        continue;
                    }
                    Raise(BigDataPushStatus.REQ_SERVER_DONE, target);
                }
            }
            return Task.CompletedTask;
        }

        public void Stop()
        {
            _timer?.Dispose();
            _timer = null;
        }

        private void Raise(BigDataPushStatus status, string path)
            => BigDataPushStatusEvent?.Invoke(this, new BigDataPushStatusEventArgs(status, path));
    }
}
