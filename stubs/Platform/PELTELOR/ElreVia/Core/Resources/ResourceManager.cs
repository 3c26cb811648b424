// Stand-in for the IDE platform: reads the plug-ins' embedded resources.
using System;
using System.Drawing;
using System.IO;

namespace PELTELOR.ElreVia.Core.Resources
{
    public class ResourceManager : IResourceManager
    {
        /// <summary>The text of the type's resources: those of its static ResourceManager property where it has one (a strings class), else those named like the type.</summary>
        public string GetString(Type type, string stName)
        {
            System.Reflection.PropertyInfo property = type.GetProperty("ResourceManager", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            return ((property?.GetValue(null) as System.Resources.ResourceManager) ?? new System.Resources.ResourceManager(type)).GetString(stName);
        }

        public Icon GetIcon(Type type, string stResourceName)
        {
            Stream stream = type.Assembly.GetManifestResourceStream(stResourceName);
            return stream == null ? null : new Icon(stream);
        }

        public Bitmap GetBitmap(Type type, string stResourceName)
        {
            Stream stream = type.Assembly.GetManifestResourceStream(stResourceName);
            return stream == null ? null : new Bitmap(stream);
        }
    }
}
