// Stand-in for the IDE platform: a cell that offers a fixed choice of texts, one of them selected.
using System.Collections;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class FixedChoiceCellTreeTableViewCellData
    {
        public FixedChoiceCellTreeTableViewCellData(int nSelection, ICollection items)
        {
            Selection = nSelection;
            Items = new ArrayList(items);
        }

        public int Selection { get; set; }

        public IList Items { get; }

        public override string ToString() => Selection >= 0 && Selection < Items.Count ? Items[Selection].ToString() : string.Empty;
    }
}
