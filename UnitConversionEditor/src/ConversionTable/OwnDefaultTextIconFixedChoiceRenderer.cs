using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTable
{
    /// <summary>
    /// Shows the conversion type, its icon and name in a column of the given width.
    /// </summary>
    public class OwnDefaultTextIconFixedChoiceRenderer : LabelTreeTableViewRenderer
    {
        public OwnDefaultTextIconFixedChoiceRenderer(int nWidth)
        {
            Width = nWidth;
        }

        public int Width { get; }
    }
}
