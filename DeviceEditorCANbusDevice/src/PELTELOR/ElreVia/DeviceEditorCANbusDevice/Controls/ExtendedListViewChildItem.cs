using System.Drawing;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
    /// <summary>
    /// A child row of the extended list view (a mapping entry under its PDO or SRDO). The list
    /// draws each cell with the font style and text brush that the item gives for its column.
    /// </summary>
    public class ExtendedListViewChildItem : ListViewItem
    {
        public virtual bool ReadOnly { get; set; }

        /// <summary>False where the column keeps the list's font; else the style in fontstyle.</summary>
        public virtual bool GetCustomFontStyle(int iColumn, out FontStyle fontstyle)
        {
            fontstyle = FontStyle.Regular;
            return false;
        }

        public virtual Brush GetCustomTextBrush(int iColumn)
        {
            return SystemBrushes.WindowText;
        }
    }
}
