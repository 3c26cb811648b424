namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>
    /// The plug-in's strings (Strings.resx), as the resource designer gives them.
    /// </summary>
    internal class Strings
    {
        private static System.Resources.ResourceManager s_resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (s_resourceMan == null)
                    s_resourceMan = new System.Resources.ResourceManager("PELTELOR.ElreVia.VisualObject.Strings", typeof(Strings).Assembly);
                return s_resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture { get; set; }

        internal static string NameAlreadyExists
        {
            get { return ResourceManager.GetString("NameAlreadyExists", Culture); }
        }

        internal static string StyleValueNotDefined_Warning
        {
            get { return ResourceManager.GetString("StyleValueNotDefined_Warning", Culture); }
        }

        internal static string VisualSourcePosition_Hotkey
        {
            get { return ResourceManager.GetString("VisualSourcePosition_Hotkey", Culture); }
        }

        internal static string VisualSourcePosition_VisuBackground
        {
            get { return ResourceManager.GetString("VisualSourcePosition_VisuBackground", Culture); }
        }
    }
}
