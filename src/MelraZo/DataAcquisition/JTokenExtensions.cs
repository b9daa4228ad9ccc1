using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelraZo.DataAcquisition
{
    /// <summary>
    /// Reads server reply values; a missing (null) token throws, so callers reach their fallbacks.
    /// </summary>
    internal static class JTokenExtensions
    {
        public static int ToInt(this JToken token)
        {
            if (token == null) throw new ArgumentNullException(nameof(token));
            return token.Value<int>();
        }

        public static string ToText(this JToken token)
        {
            if (token == null) throw new ArgumentNullException(nameof(token));
            return token is JValue value
                ? Convert.ToString(value.Value, CultureInfo.InvariantCulture)
                : token.ToString(Formatting.None);
        }
    }
}
