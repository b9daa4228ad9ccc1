/*
 * Pairs an average frame rate with a percentage, both set together through the constructor, and
 * renders the two as a single line of text.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    [DataContract]
    public class GamePerformanceFpsPart
    {
        public GamePerformanceFpsPart(double avgFps, double percentage)
        {
            this.AvgFps = avgFps;
            this.Percentage = percentage;
        }

        [DataMember]
        public double AvgFps { get; set; }

        [DataMember]
        public double Percentage { get; set; }

        public override string ToString()
        {
            // Doubled braces produce literal braces, so (60, 25) gives "{AvgFPS=60,
            // Percentage=25}". The doubles are formatted with the current culture, so a decimal
            // separator may appear as a comma.
            return String.Format("{{AvgFPS={0}, Percentage={1}}}", this.AvgFps, this.Percentage);
        }
    }
}
