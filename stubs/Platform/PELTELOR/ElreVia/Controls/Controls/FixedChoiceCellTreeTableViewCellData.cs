// Stand-in for the IDE platform: a cell that offers a fixed choice of items, one of them selected (-1: none of them).
using System.Collections;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class FixedChoiceCellTreeTableViewCellData : GenericCellTreeTableViewCellData
    {
        public FixedChoiceCellTreeTableViewCellData(int nSelection, ICollection items)
        {
            Selection = nSelection;
            Items = items as IList ?? new ArrayList(items);
        }

        public override GenericCellDataType Type => GenericCellDataType.Choice;

        public int Selection { get; set; }

        public IList Items { get; }

        public override string ToString()
        {
            return Selection >= 0 && Selection < Items.Count ? Items[Selection]?.ToString() ?? string.Empty : string.Empty;
        }
    }
}
