/*
 * Base class of the program's audio-enhancement drivers: the enabled flag, the operating-mode
 * flags and the calls that switch endpoint, mode and on/off state.
 */
namespace Flow.Core
{
    using System;

    public enum OpModes
    {
        Default,
        Music,
        Voice,
        Ce2Voice,
        Movie
    }

    public abstract class AudioEnhancement
    {
        public virtual bool IsEnhancementsEnabled { get; set; }

        public abstract bool IsMusicMode { get; }

        public abstract bool IsVoiceMode { get; }

        public abstract bool IsMovieMode { get; }

        /// <summary>
        /// True only on Windows NT 6.1.
        /// </summary>
        public bool IsWindows7
        {
            get
            {
                OperatingSystem os = Environment.OSVersion;
                return os.Platform == PlatformID.Win32NT && os.Version.Major == 6 && os.Version.Minor == 1;
            }
        }

        public abstract void ChangeCurrentEndpoint(GlobalDefinitions.RenderEndpointType epType);

        public abstract OpModes GetCurrentOpMode();

        public abstract void ToggleEnhancements(bool isEnabled);

        public abstract OpModes ChangeOperatingMode(OpModes newMode);
    }
}
