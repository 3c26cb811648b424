// Stand-in for the IDE platform: reads the plug-ins' embedded resources.
using System;
using System.Drawing;
using System.IO;

namespace PELTELOR.ElreVia.Core.Resources
{
    public class ResourceManager : IResourceManager
    {
        public string GetString(Type type, string stName)
        {
            return new System.Resources.ResourceManager(type).GetString(stName);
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
