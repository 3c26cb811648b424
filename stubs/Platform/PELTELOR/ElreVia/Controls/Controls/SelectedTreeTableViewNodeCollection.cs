// Stand-in for the IDE platform's controls: the selected rows of a tree-table view.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class SelectedTreeTableViewNodeCollection : ReadOnlyCollection<TreeTableViewNode>
    {
        internal SelectedTreeTableViewNodeCollection(IList<TreeTableViewNode> nodes)
            : base(nodes)
        {
        }
    }
}
