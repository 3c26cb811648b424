/*
 * Loads the log page's tool bar images once, when Icons is first used, from bitmaps embedded under
 * the editor's Resources namespace, and makes each bitmap's top-left colour transparent. If any
 * image fails to load, the static initialization fails and every later use of Icons throws.
 */
using System.Drawing;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    /// <summary>The images of the log page's tool bar (Resources/*.bmp, the corner colour transparent).</summary>
    internal static class Icons
    {
        internal static readonly Image DELETE = Load("Delete");
        internal static readonly Image IMPORTXML = Load("ImportXml");
        internal static readonly Image EXPORTXML = Load("ExportXml");
        internal static readonly Image WARNING = Load("Warning");
        internal static readonly Image ERROR = Load("Error");
        internal static readonly Image INFORMATION = Load("Info");
        internal static readonly Image DEBUG = Load("Debug");
        internal static readonly Image EXECPTION = Load("Exception");
        internal static readonly Image REFRESH = Load("Refresh");

        private static Image Load(string stName)
        {
            Bitmap bitmap = APEnvironment.Engine.ResourceManager.GetBitmap(typeof(Icons), "PELTELOR.ElreVia.DeviceCommunicationEditor.Resources." + stName + ".bmp");
            // Every pixel that has the corner's colour becomes transparent, not only the corner
            // itself.
            bitmap.MakeTransparent(bitmap.GetPixel(0, 0));
            return bitmap;
        }
    }
}
