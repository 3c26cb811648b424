// Stand-in for the IDE platform: what a tree table view shows: columns, root nodes and change events.
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public interface ITreeTableModel
    {
        IList<TreeTableColumn> Columns { get; }

        ITreeTableNode Sentinel { get; }

        event EventHandler<TreeTableModelEventArgs> Changed;
    }
}
