using System.Collections;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTable
{
    /// <summary>
    /// Shows the chosen text of a fixed choice (the value is its index), or the default text when
    /// the index chooses none.
    /// </summary>
    public class OwnDefaultTextFixedChoiceRenderer : LabelTreeTableViewRenderer
    {
        private readonly IList _choices;
        private readonly string _stDefaultText;

        public OwnDefaultTextFixedChoiceRenderer(IList choices, int nWidth, string stDefaultText)
        {
            _choices = choices;
            Width = nWidth;
            _stDefaultText = stDefaultText;
        }

        public int Width { get; }

        public override string GetText(object value)
        {
            if (value is int && (int)value >= 0 && (int)value < _choices.Count)
                return _choices[(int)value].ToString();
            return _stDefaultText;
        }
    }
}
