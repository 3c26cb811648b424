/*
 * Holds the column texts and status icons of the topology page, plus the submodule icon and the
 * scan messages of the plug-in. Each icon is drawn once by Circle, when its class is first
 * initialised.
 */
using System.Drawing;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.ProfinetIO
{
    /// <summary>The texts and icons of the topology page.</summary>
    internal static class TopoRes
    {
        internal const string ColumnPort = "Port";
        internal const string ColumnNeighbour = "Neighbour";
        internal const string ColumnNeighbourPort = "Neighbour port";

        internal static readonly Icon cycle_green = Circle(Color.LimeGreen);
        internal static readonly Icon cycle_yellow = Circle(Color.Gold);
        internal static readonly Icon cycle_grey = Circle(Color.Gray);

        /// <summary>A filled circle of the colour, 16 x 16.</summary>
        internal static Icon Circle(Color color)
        {
            // A new Bitmap starts fully transparent, so only the circle shows on the icon.
            using (Bitmap bitmap = new Bitmap(16, 16))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                using (Brush brush = new SolidBrush(color))
                    g.FillEllipse(brush, 2, 2, 12, 12);
                // Made inside the using blocks, when the Graphics has already been disposed but
                // the bitmap has not.
                return GraphicsHelper.IconFromBitmap(bitmap);
            }
        }
    }

    /// <summary>The icons of this plug-in's nodes and the network scan's messages.</summary>
    internal static class Strings
    {
        /// <summary>
        /// Calls TopoRes.Circle, so initialising this class also initialises TopoRes.
        /// </summary>
        internal static readonly Icon SubmoduleIcon = TopoRes.Circle(Color.SteelBlue);

        internal const string MessageStationNameDefault = "The device has no station name. Use the default station name of its description?";
        internal const string ErrorStationNameEmpty = "The description of the device names no default station name.";
        internal const string ErrorScanIdentNr = "Not reachable: the device's IP address is outside the controller's subnet.";
        internal const string ErrorDevdescNotFound = "No installed device description matches.";
        internal const string ScanNoDevdescNoIdent = "No installed device description matches, and the device did not tell its modules.";
        internal const string ShowUnnamedOnly = "Show unnamed devices only";
    }
}
