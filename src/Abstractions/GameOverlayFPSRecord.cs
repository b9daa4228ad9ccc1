using System;
using System.Collections.Generic;

namespace MelraZo.DataAcquisition.Abstractions
{
    /// <summary>
    /// FPS figures the overlay recorded for one game session.
    /// </summary>
    public class GameOverlayFPSRecord
    {
        public string GameName { get; set; }
        public Guid GameId { get; set; }
        public double MaxFPS { get; set; }
        public double MinFPS { get; set; }
        public double AvgFPS { get; set; }
        public TimeSpan Duration { get; set; }
        public bool IsBoost { get; set; }
        /// <summary>
        /// Per-part detail; may be null.
        /// </summary>
        public IList<GameOverlayFPSDetail> DetailFPS { get; set; }
    }

    /// <summary>
    /// One part of a session: its average FPS and its share of the session.
    /// </summary>
    public class GameOverlayFPSDetail
    {
        public double AvgFps { get; set; }
        public double Percentage { get; set; }
    }
}
