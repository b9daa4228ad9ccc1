/*
 * Collects telemetry from a fixed set of detect modules and queues it as data packages with a
 * big-data SDK manager for periodic upload. Initialize starts the manager, applies the upload
 * interval, optionally pushes at once, then builds every module and passes this service to each.
 * Modules call back into PushDataItems, which wraps items in a DataPackage stamped with user id,
 * app version and device fingerprint. Release unhooks and stops the manager; both Initialize and
 * Release run their work at most once.
 */
using Ixtelin.BigDataSdk;
using MelraZo.Common.Abstractions;
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Modules;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace MelraZo.DataAcquisition.S3Avro
{
    internal class S3AvroService : IDataSender
    {
        private readonly DataAcquisitionConfig _config;
        private readonly ICortexLogger _logger;
        private readonly ICortexEnvironment _env;
        private readonly ICortexAuthentication _auth;
        private readonly string _deviceFingerprint;

        private IBigDataManager _bigDataManager;
        private bool _isInitialized = false;
        private bool _isDisposed = false;

        public bool IsInitialized => _isInitialized;

        private readonly List<IDetectModule> _detectModules = new List<IDetectModule>();

        public S3AvroService(
            DataAcquisitionConfig config,
            ICortexAuthentication auth,
            ICortexEnvironment env,
            ICortexLogger logger)
        {
            _auth = auth;

            _config = config;

            _env = env;

            _logger = logger;

            // Computed once at construction, so hardware or OS changes later in the session are
            // not reflected.
            _deviceFingerprint = GetDeviceFingerPrint();
        }

        public async Task Initialize()
        {
            // _isInitialized is set only at the end, so if a step below throws, a later call runs
            // the whole sequence again.
            if (_isInitialized) return;

            _bigDataManager = new BigDataManager("MelraZo", "0180");

            _bigDataManager.BigDataPushStatusEvent += BigDataManager_BigDataPushStatusEvent;

            await _bigDataManager.StartAsync();

            int uploadInterval = _config.BigDataUploadInterval;
            // A missing or non-positive interval falls back to 1800 seconds, i.e. 30 minutes.
            if (uploadInterval <= 0) uploadInterval = 1800; // default value

            _logger.Info($"Set BigData send interval: {uploadInterval}");
            await _bigDataManager.ChangeTimeIntervalAsync(TimeSpan.FromSeconds(uploadInterval), false);

            if (_config.BigDataEnableSendAtStart)
            {
                _logger.Info($"Send BigData at app start.");
                // Fire-and-forget: initialization does not wait for this push, and any failure is
                // only logged by NotCare.
                NotCare(_bigDataManager.PushDataAsync());
            }


            //Construct detect modules
            _detectModules.Clear();
            _detectModules.Add(new BasicDataDetectModule(_logger));
            _detectModules.Add(new DefragDetectModule(_logger));
            _detectModules.Add(new DiagnoseDetectModule(_logger));
            _detectModules.Add(new GameDetectModule(_logger));
            _detectModules.Add(new ShareDetectModule(_logger));
            _detectModules.Add(new TweaksDetectModule(_logger));
            _detectModules.Add(new DealsDetectModule(_logger));
            _detectModules.Add(new BoostDetectModule(_logger));
            _detectModules.Add(new ProfileDetectModule(_logger));
            _detectModules.Add(new WindowDetectModule(_logger));
            _detectModules.Add(new ApplicationLifecycleDetectModule(_logger));
            _detectModules.Add(new GameCasterDetectModule(_logger));
            _detectModules.Add(new NavigationBarDetectModule(_logger));
            _detectModules.Add(new OnboardingDetectModule(_logger));
            _detectModules.Add(new SystemBoostDetectModule(_logger));
            _detectModules.Add(new FPSDetectModule(_logger));
            _detectModules.Add(new GenericDetectModule(_logger));

            //Initialize all detect modules
            foreach (var detectModule in _detectModules)
            {
                // Modules receive this service while _isInitialized is still false.
                detectModule.Initlize(this);
            }

            _isInitialized = true;

        }

        public void Release()
        {
            // Does nothing before initialization or on a second call; _isInitialized stays true
            // afterwards, so Initialize will not restart the manager.
            if (!_isInitialized || _isDisposed) return;

            _bigDataManager.BigDataPushStatusEvent -= BigDataManager_BigDataPushStatusEvent;
            _bigDataManager.Stop();

            _isDisposed = true;
        }

        /// <summary>
        /// Returns the first module whose type matches T, in registration order, or default (null
        /// for reference types) when none match or before Initialize.
        /// </summary>
        public T GetDetectModule<T>() where T : IDetectModule
        {
            foreach (var dm in _detectModules)
            {
                if (dm is T module)
                {
                    return module;
                }
            }
            return default;
        }

        /// <summary>
        /// Null or empty input is logged and ignored; a queueing failure, including a false result
        /// turned into an exception, is logged and not rethrown, so callers never see it.
        /// </summary>
        public async Task PushDataItems(IEnumerable<object> dataItems)
        {
            if (dataItems is null || !dataItems.Any())
            {
                _logger.Warn($"dataItems is empty.");
                return;
            }

            var dp = CreateDataPackage(dataItems);

            try
            {
                _logger.Info($"Queue dataItem to BigDataManager: dataType={dp.DataItemType}");
                bool result = await _bigDataManager.QueueSerializableDataAsync(dp, false);
                if (!result) throw new BigDataSDKException("QueueSerializableDataAsync return false.");
            }
            catch (Exception ex)
            {
                _logger.Warn(ex, $"Queue dataItem to BigDataManager failed: dataType={dp.DataItemType}");
            }

        }

        /// <summary>
        /// Only save failures and completed server requests are logged; every other status is
        /// ignored.
        /// </summary>
        private void BigDataManager_BigDataPushStatusEvent(object sender, BigDataPushStatusEventArgs e)
        {
            if (e.Status == BigDataPushStatus.PUSH_SAVE_FAIL)
            {
                _logger.Info($"BigData upload result: {e.Status}: path={e.FilePath}");
            }
            else if (e.Status == BigDataPushStatus.REQ_SERVER_DONE)
            {
                _logger.Info($"BigData upload result: {e.Status}: path={e.FilePath}");
            }
        }

        private DataPackage CreateDataPackage(IEnumerable<object> dataItems)
        {
            if (dataItems is null || !dataItems.Any())
                throw new ArgumentException("dataItems can not be empty");


            // UUID stays empty when no user is signed in or the user has no id.
            string uuid = string.Empty;
            if (_auth.User!=null && !string.IsNullOrEmpty(_auth.User.Id))
                uuid = _auth.User.Id;

            var dp = new DataPackage()
            {
                UUID = uuid,
                CortexVersion = _env.Version.ToString(),
                DeviceFingerprint = _deviceFingerprint,
            };

            // The package type is the runtime class name of the first item only, e.g.
            // "ApplicationLifecycle", so mixed item types are labelled by the first one.
            dp.DataItemType = dataItems.First().GetType().Name;

            dp.AddDataItems(dataItems);

            return dp;
        }

        /// <summary>
        /// Joins MAC, volume serial number and OS id with underscores, e.g. "M_V_O", then
        /// Base64-encodes the UTF-8 bytes; this is an encoding, not a hash, so the parts can be
        /// recovered.
        /// </summary>
        private string GetDeviceFingerPrint()
        {
            string mac_vsn_osid = $"{_env.Hardware.MAC}_{_env.Hardware.VolumeSerialNumber}_{_env.Software.OSID}";
            var bytes = Encoding.UTF8.GetBytes(mac_vsn_osid);
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// async void lets callers start a task without awaiting it; exceptions from the task are
        /// caught here and logged instead of escaping.
        /// </summary>
        private async void NotCare(Task task)
        {
            try
            {
                await task;
            }
            catch (Exception ex)
            {
                _logger.Warn(ex, "Ignore error.");
            }
        }

    }
}
