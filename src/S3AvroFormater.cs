using System;
using System.Globalization;

namespace MelraZo.DataAcquisition.S3Avro
{
    /// <summary>
    /// Formats the timestamp strings that every model carries.
    /// </summary>
    internal static class S3AvroFormater
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        public static string GetUtcNow() => FormatDate(DateTime.UtcNow);

        /// <summary>
        /// Formats the time as given; callers pass UTC times.
        /// </summary>
        public static string FormatDate(DateTime date) => date.ToString(DateFormat, CultureInfo.InvariantCulture);
    }
}
