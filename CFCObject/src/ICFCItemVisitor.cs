/*
 * Declares one Visit overload for the implementation object and one for each item kind; pages have
 * no overload here, and ICFCItemVisitor2 adds it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>Double dispatch over the items of a chart.</summary>
    public interface ICFCItemVisitor
    {
        void Visit(ICFCImplementationObject impl);
        void Visit(ICFCElement item);
        void Visit(ICFCText item);
        void Visit(ICFCPin item);
        void Visit(ICFCConnection item);
        void Visit(ICFCParameter item);
    }
}
