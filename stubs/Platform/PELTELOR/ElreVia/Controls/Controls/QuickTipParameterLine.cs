// Stand-in for the IDE platform: a parameter line of a quick tip: its cells (a table row).
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class QuickTipParameterLine
    {
        public List<QuickTipParameterCell> Cells { get; } = new List<QuickTipParameterCell>();

        public void AddParameterCell(QuickTipParameterCell cell) => Cells.Add(cell);
    }
}
