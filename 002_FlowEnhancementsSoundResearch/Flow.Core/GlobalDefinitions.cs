namespace Flow.Core
{
    public class GlobalDefinitions
    {
        public enum RenderEndpointType
        {
            InternalSpeakers,
            DigitalLine,
            UsbDevice
        }

        /// <summary>
        /// Device id of the USB endpoint; empty when there is none.
        /// </summary>
        public static string SrUsbId = string.Empty;

        public static bool IsClassicMode;
    }
}
