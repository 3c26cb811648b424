using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Trace
{
    /// <summary>Shows a signal by its expression, without the instance path when the option says so.</summary>
    internal class VariableTTVRenderer : LabelTreeTableViewRenderer
    {
        private readonly Fun0<bool> _hideInstancePaths;

        public VariableTTVRenderer(Fun0<bool> hideInstancePaths)
        {
            _hideInstancePaths = hideInstancePaths;
        }

        /// <summary>The text of a cell's value: a signal's expression, its last part when instance paths are hidden.</summary>
        public override string GetText(object value)
        {
            string st = value?.ToString() ?? string.Empty;
            if (value is TraceSignal && _hideInstancePaths())
                st = st.Substring(st.LastIndexOf('.') + 1);
            return st;
        }
    }
}
