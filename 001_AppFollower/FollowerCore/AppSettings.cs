namespace FollowerCore
{
    /// <summary>
    /// Program settings that the main window's converter reads: calling (VoIP) mode and the
    /// branding style of the HP 2017 edition.
    /// </summary>
    public class AppSettings
    {
        public enum BrandingStyle
        {
            Branding1,
            Branding2
        }

        public bool IsVoIP { get; set; }

        public BrandingStyle Branding { get; set; }
    }
}
