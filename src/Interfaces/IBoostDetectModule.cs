/*
 * Extends the detect-module contract with boost and restore calls; each identifies a game by name
 * plus an entry ID passed as a string.
 */
using System.Net.Http;
using MelraZo.DataAcquisition.Abstractions;

namespace MelraZo.DataAcquisition.S3Avro.Interfaces
{
    internal interface IBoostDetectModule : IDetectModule
    {
        void BeginBoost(string gameName, string gameEntryID, GameBoostBoostTriggers type);
        /// <summary>
        /// The freed amount is a long, so totals beyond the int range still fit.
        /// </summary>
        void RecordBoost(int suspendedProcessCount, long freedRAM);
        void Restore(string gameName, string gameEntryID, GameBoostRestoreTriggers type);
        /// <summary>
        /// Init and Change both take a whole GameBoostSettings object, not just the fields that
        /// changed.
        /// </summary>
        void InitBoostSetting(GameBoostSettings settings);
        void ChangeBoostSetting(GameBoostSettings settings);
    }
}
