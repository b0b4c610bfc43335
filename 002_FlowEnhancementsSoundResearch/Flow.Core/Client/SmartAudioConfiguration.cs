namespace Flow.Core.Client
{
    /// <summary>
    /// The program's audio configuration, shared through Instance.
    /// </summary>
    public class SmartAudioConfiguration
    {
        public static SmartAudioConfiguration Instance { get; } = new SmartAudioConfiguration();

        public bool DisabledHardwareAcceleration { get; set; }

        public bool IsISST { get; set; }
    }
}
