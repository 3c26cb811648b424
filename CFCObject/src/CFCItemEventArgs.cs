using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>An item that was added to or removed from a chart.</summary>
    public class CFCItemEventArgs : EventArgs
    {
        public CFCItemEventArgs(ICFCItem item)
        {
            Item = item;
        }

        public ICFCItem Item { get; }
    }
}
