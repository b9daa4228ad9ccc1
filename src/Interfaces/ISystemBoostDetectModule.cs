/*
 * Declares a parameterless cleaner call and an optimize call taking an action type (Scan or
 * Optimize) and a trigger (Manual or Schedule).
 */
using MelraZo.DataAcquisition.S3Avro.Models;

namespace MelraZo.DataAcquisition.S3Avro.Interfaces
{
    internal interface ISystemBoostDetectModule : IDetectModule
    {
        void SystemCleanerOptimize();
        void SystemOptimize(SystemOptimizeActionTypes actionType, SystemOptimizeTriggers trigger);
    }
}
