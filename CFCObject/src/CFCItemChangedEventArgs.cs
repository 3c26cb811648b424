using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>An item of a chart whose content changed.</summary>
    public class CFCItemChangedEventArgs : CFCItemEventArgs
    {
        public CFCItemChangedEventArgs(ICFCItem item)
            : base(item)
        {
        }
    }
}
