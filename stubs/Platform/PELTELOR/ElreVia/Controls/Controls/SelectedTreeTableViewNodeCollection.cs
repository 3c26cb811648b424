// Stand-in for the IDE platform: the selected rows of a tree table view.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class SelectedTreeTableViewNodeCollection : List<TreeTableViewNode>
    {
        public SelectedTreeTableViewNodeCollection(IEnumerable<TreeTableViewNode> nodes)
            : base(nodes)
        {
        }
    }
}
