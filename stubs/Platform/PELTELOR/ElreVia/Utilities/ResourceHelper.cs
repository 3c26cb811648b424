// Stand-in for the IDE platform: loads resources embedded in an assembly.
using System;
using System.Drawing;
using System.IO;

namespace PELTELOR.ElreVia.Utilities
{
    public static class ResourceHelper
    {
        /// <summary>The icon embedded under the name in the assembly of the type; null when there is none.</summary>
        public static Icon LoadIcon(Type type, string stResourceName)
        {
            using (Stream stream = type.Assembly.GetManifestResourceStream(stResourceName))
                return stream == null ? null : new Icon(stream);
        }
    }
}
