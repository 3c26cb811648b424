// Stand-in for the IDE platform: orders colours for colour pickers (by their ARGB value).
using System.Collections;
using System.Drawing;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class ColorComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            return ((uint)((Color)x).ToArgb()).CompareTo((uint)((Color)y).ToArgb());
        }
    }
}
