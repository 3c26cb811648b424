// Stand-in for the IDE platform: the resources of the plug-ins.
using System;
using System.Drawing;

namespace PELTELOR.ElreVia.Core.Resources
{
    public interface IResourceManager
    {
        /// <summary>The string of the resources named after the type ("Namespace.Type.resources").</summary>
        string GetString(Type type, string stName);

        /// <summary>The icon embedded in the type's assembly under the name; null when there is none.</summary>
        Icon GetIcon(Type type, string stResourceName);

        System.Drawing.Bitmap GetBitmap(System.Type type, string stResourceName);
    }
}
