// Stand-in for the IDE platform: the attributes of a cell (colors, font), each one looked up in its
// base attributes when it is not defined here.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class GfxCellAttributes
    {
        private readonly GfxCellAttributes _base;
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public GfxCellAttributes()
        {
        }

        public GfxCellAttributes(GfxCellAttributes baseAttributes)
        {
            _base = baseAttributes;
        }

        public void Define(string stKey, object value)
        {
            _values[stKey] = value;
        }

        public object Get(string stKey)
        {
            object value;
            if (_values.TryGetValue(stKey, out value))
                return value;
            return _base?.Get(stKey);
        }

        public object this[string stKey] => Get(stKey);
    }
}
