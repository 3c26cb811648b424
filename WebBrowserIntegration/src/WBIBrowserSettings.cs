namespace PELTELOR.ELREVIA.WebBrowserIntegration
{
    /// <summary>A browser setting's state.</summary>
    public enum WBICefState
    {
        Default,
        Enabled,
        Disabled
    }

    /// <summary>The settings a user of the integration gives a new browser.</summary>
    public class WBIBrowserSettings
    {
        public WBICefState WebSecurity { get; set; }
        public WBICefState Javascript { get; set; }
        public WBICefState Plugins { get; set; }
        public WBICefState FileAccessFromFileUrls { get; set; }
    }
}
