using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTable
{
    /// <summary>
    /// Shows a conversion's name in a column of the given width.
    /// </summary>
    public class OwnTextLabelTreeTableViewRenderer : LabelTreeTableViewRenderer
    {
        public OwnTextLabelTreeTableViewRenderer(int nWidth)
        {
            Width = nWidth;
        }

        public int Width { get; }
    }
}
