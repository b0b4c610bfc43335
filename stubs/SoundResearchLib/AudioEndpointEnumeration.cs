/*
 * Stand-in for the enumeration of the machine's audio endpoints, a device these machines lack.
 * The calling program sets the internal speaker's device id through SpeakerId.
 */
namespace Flow.Core.Client
{
    public class AudioEndpointEnumeration
    {
        public static string SpeakerId { get; set; } = string.Empty;

        /// <summary>
        /// The internal speaker's device id, or an empty string when there is none.
        /// </summary>
        public string GetSpeakerId()
        {
            return SpeakerId ?? string.Empty;
        }
    }
}
