using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTable
{
    /// <summary>
    /// Shows a read-only text (the setting, the condition value) in a column of the given width.
    /// </summary>
    public class OwnLabelTreeTableViewRenderer : LabelTreeTableViewRenderer
    {
        public OwnLabelTreeTableViewRenderer(int nWidth)
        {
            Width = nWidth;
        }

        public int Width { get; }
    }
}
