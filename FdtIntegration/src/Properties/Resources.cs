namespace PELTELOR.ElreVia.FdtIntegration.Properties
{
    using System.IO;

    /// <summary>
    /// The built-in resources: the FDT frame's configuration, used when the FDT folder holds none.
    /// </summary>
    internal static class Resources
    {
        internal static string RuntimeFrame_dll
        {
            get
            {
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("PELTELOR.ElreVia.FdtIntegration.RuntimeFrame.dll.config"))
                using (StreamReader reader = new StreamReader(stream))
                    return reader.ReadToEnd();
            }
        }
    }
}
