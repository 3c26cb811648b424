// Stand-in for the IDE platform: what a quick tip shows: header lines, then a table of parameter
// lines. ToString gives the text that the tooltip shows (the cells of a line joined by tabs).
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class QuickTipData
    {
        public List<QuickTipHeaderLine> HeaderLines { get; } = new List<QuickTipHeaderLine>();

        public List<QuickTipParameterLine> ParameterLines { get; } = new List<QuickTipParameterLine>();

        public void AddHeaderLine(QuickTipHeaderLine line) => HeaderLines.Add(line);

        public void AddParameterLine(QuickTipParameterLine line) => ParameterLines.Add(line);

        public override string ToString()
        {
            return string.Join("\n", HeaderLines.Select(h => h.Text).Concat(ParameterLines.Select(p => string.Join("\t", p.Cells.Select(c => c.Text)).TrimEnd('\t'))));
        }
    }
}
