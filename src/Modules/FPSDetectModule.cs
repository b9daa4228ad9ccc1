/*
 * Records overlay FPS settings as FPSConfig entries. Init captures the starting settings and
 * Changed captures each later change; both read the same GameOverlaySettings fields and translate
 * the overlay position enum into the FPS display enum. Entries accumulate in _datas, which
 * IterateDataItems exposes as a snapshot array and Clear passes to RemovePushed.
 */
using MelraZo.Common.Abstractions;
using MelraZo.DataAcquisition.Abstractions;
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Models;
using System.Collections.Generic;
using System.Linq;

namespace MelraZo.DataAcquisition.S3Avro.Modules
{
    internal class FPSDetectModule : BaseDetectModule, IFPSDetectModule
    {
        /// <summary>
        /// Holds Init and Changed records in call order until the base module takes them. Here the
        /// list is only added to and handed to RemovePushed, never replaced.
        /// </summary>
        private IList<FPSConfig> _datas = new List<FPSConfig>();

        public FPSDetectModule(ICortexLogger logger)
         : base(logger)
        { }

        public void Changed(GameOverlaySettings settings)
        {
            // Each call adds a new record stamped with the current UTC time, so repeated changes
            // with identical settings still produce separate entries.
            var config = new FPSConfig 
            { 
                Timestamp = S3AvroFormater.GetUtcNow(),
                ActionType = FPSConfigActionTypes.Changed,
                ShowFPS = settings.EnableShowFPS,
                RecordFPS = settings.EnableRecordFPS,
                DisplayHideShortcut = settings.FPSHotkey,
                ShowNotificationWhenGameEnd = settings.EnableShowNotificationWhenGameEnd,
                DisplayPosition = GameOverlayPositionToFPSDisplayPosition(settings.FPSPosition)
            };
            _datas.Add(config);
        }
        
        /// <summary>
        /// Builds the same record as Changed, tagged Init as the starting configuration.
        /// </summary>
        public void Init(GameOverlaySettings settings)
        {
            var config = new FPSConfig
            {
                Timestamp = S3AvroFormater.GetUtcNow(),
                ActionType = FPSConfigActionTypes.Init,
                ShowFPS = settings.EnableShowFPS,
                RecordFPS = settings.EnableRecordFPS,
                DisplayHideShortcut = settings.FPSHotkey,
                ShowNotificationWhenGameEnd = settings.EnableShowNotificationWhenGameEnd,
                DisplayPosition = GameOverlayPositionToFPSDisplayPosition(settings.FPSPosition)
            };
            _datas.Add(config);
        }

        protected override void Clear()
        {
            RemovePushed(_datas);
        }

        protected override IEnumerable<IEnumerable<object>> IterateDataItems()
        {
            var ret = new List<IEnumerable<object>>();

            // Returns an empty outer list when nothing is queued. The array is a copy, so records
            // added later do not appear in a batch that was already returned.
            if (_datas.Count > 0)
                ret.Add(_datas.ToArray());

            return ret;
        }

        /// <summary>
        /// Maps enum names that put the side first (LeftTop) onto names that put the vertical edge
        /// first (TopLeft), while the centre positions keep their names. Any other value falls back
        /// to TopLeft rather than throwing.
        /// </summary>
        private FPSDisplayPositions GameOverlayPositionToFPSDisplayPosition(GameOverlayPositions fpsPosition)
        {
            FPSDisplayPositions ret;

            switch (fpsPosition)
            {
                case GameOverlayPositions.LeftTop:
                    ret = FPSDisplayPositions.TopLeft;
                    break;
                case GameOverlayPositions.TopCenter:
                    ret = FPSDisplayPositions.TopCenter;
                    break;
                case GameOverlayPositions.RightTop:
                    ret = FPSDisplayPositions.TopRight;
                    break;
                case GameOverlayPositions.RightCenter:
                    ret = FPSDisplayPositions.RightCenter;
                    break;
                case GameOverlayPositions.RightBottom:
                    ret = FPSDisplayPositions.BottomRight;
                    break;
                case GameOverlayPositions.BottomCenter:
                    ret = FPSDisplayPositions.BottomCenter;
                    break;
                case GameOverlayPositions.LeftBottom:
                    ret = FPSDisplayPositions.BottomLeft;
                    break;
                case GameOverlayPositions.LeftCenter:
                    ret = FPSDisplayPositions.LeftCenter;
                    break;
                default:
                    ret = FPSDisplayPositions.TopLeft;
                    break;
            }

            return ret;
        }
    }
}
