// Stand-in for the IDE platform: colour helpers.
using System.Drawing;

namespace PELTELOR.ElreVia.Utilities
{
    public static class ColorHelper
    {
        /// <summary>The light selection colour: the system highlight blended with the window colour.</summary>
        public static Color GetVSNetSelectionColor()
        {
            Color h = SystemColors.Highlight, w = SystemColors.Window;
            return Color.FromArgb((h.R + 2 * w.R) / 3, (h.G + 2 * w.G) / 3, (h.B + 2 * w.B) / 3);
        }
    }
}
