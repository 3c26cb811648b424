using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A visitor that also visits pages.</summary>
    public interface ICFCItemVisitor2 : ICFCItemVisitor
    {
        void Visit(ICFCPage item);
    }
}
