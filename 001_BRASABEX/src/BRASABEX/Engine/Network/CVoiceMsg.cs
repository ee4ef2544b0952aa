/*
 * The chat text that carries an uploaded voice message: its storage key and its length in seconds,
 * as "key|duration" with an invariant-culture number.
 */
using System.Globalization;

namespace BRASABEX.Engine.Network
{
    public static class CVoiceMsg
    {
        public const char SEPARATOR = '|';

        public static string Encapsulate(string key, double duration)
        {
            return key + SEPARATOR + duration.ToString(CultureInfo.InvariantCulture);
        }
    }
}
