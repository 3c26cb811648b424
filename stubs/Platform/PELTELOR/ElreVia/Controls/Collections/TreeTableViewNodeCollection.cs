// Stand-in for the IDE platform: the rows of a tree table view at one level.
using System.Collections.Generic;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.Controls.Collections
{
    public class TreeTableViewNodeCollection : List<TreeTableViewNode>
    {
        internal TreeTableViewNodeCollection(IEnumerable<TreeTableViewNode> nodes)
            : base(nodes)
        {
        }
    }
}
