/*
 * Holds the tool bar images, each built once, either by IconHelper.Draw or from the system shield
 * icon.
 */
using System.Drawing;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    /// <summary>The images of the editor's tool bar buttons (drawn like IconHelper's).</summary>
    internal static class Icons
    {
        internal static readonly Image Add = IconHelper.Draw(Color.LightGreen, "+", false);
        internal static readonly Image Delete = IconHelper.Draw(Color.LightSalmon, "x", false);
        internal static readonly Image Clone = IconHelper.Draw(Color.LightBlue, "C", false);
        internal static readonly Image ImportFile = IconHelper.Draw(Color.Khaki, "E", false);
        /// <summary>
        /// This is a separate shield image from IconHelper.sSafetyIconSmall, converted to a bitmap.
        /// </summary>
        internal static readonly Image safety = new Icon(SystemIcons.Shield, 16, 16).ToBitmap();
    }
}
