/*
 * Turns a DiagnoseResult into one Diagnose record with converted units and non-null strings, then
 * queues it in _diagnose. IterateDataItems exposes a snapshot array of that queue to the base
 * module, and Clear hands the same list to RemovePushed.
 */
using MelraZo.Common.Abstractions;
using MelraZo.DataAcquisition.Abstractions;
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Models;
using System.Collections.Generic;
using System.Linq;

namespace MelraZo.DataAcquisition.S3Avro.Modules
{
    internal class DiagnoseDetectModule : BaseDetectModule, IDiagnoseDetectModule
    {
        private IList<Diagnose> _diagnose = new List<Diagnose>();

        public DiagnoseDetectModule(ICortexLogger logger)
         : base(logger)
        { }

        protected override IEnumerable<IEnumerable<object>> IterateDataItems()
        {
            var ret = new List<IEnumerable<object>>();

            if (_diagnose.Count > 0)
                ret.Add(_diagnose.ToArray());

            return ret;
        }

        protected override void Clear()
        {
            RemovePushed(_diagnose);
        }

        public void PerformDiagnose(DiagnoseResult result)
        {
            // RAM is divided by 1024 twice, so 17,179,869,184 gives 16,384. If RAM is an integral
            // type, the divisions truncate any remainder.
            var ram = result.RAM / 1024 / 1024;
            // Disk sizes divide by 1024.0, so the result stays fractional: 500,107,862,016 becomes
            // about 465.76 after three divisions.
            var totalDiskSpace = result.TotalDiskSpace / 1024.0 / 1024.0 / 1024.0;
            var freeDiskSpace = result.FreeDiskSpace / 1024.0 / 1024.0 / 1024.0;

            // Null string fields become empty strings, while counts and screen sizes are copied
            // unchanged, so the record never carries a null name or version.
            var diagnose = new Diagnose
            {
                DiagnoseTimestamp = S3AvroFormater.GetUtcNow(),
                OperationSystemName = result.OSName ?? string.Empty,
                OperationSystemVersion = result.OSVersion ?? string.Empty,
                SystemRAM = ram,
                CPUName = result.CPU ?? string.Empty,
                PhysicalCPUCount = result.CPUCount,
                GraphicCardName = result.GPU ?? string.Empty,
                GraphicCardCount = result.GPUCount,
                PrimaryDisplayResolutionWidth = result.PrimaryScreenWith,
                PrimaryDisplayResolutionHeight = result.PrimaryScreenHeight,
                MultiMonitorDesktopResolutionWidth = result.VirtualScreenWith,
                MultiMonitorDesktopResolutionHeight = result.VirtualScreenHeight,
                FreeHardDriveSpace = freeDiskSpace,
                TotalHardDriveSpace = totalDiskSpace
            };

            _diagnose.Add(diagnose);
        }
    }
}
