using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    public interface ICFCConnectionPathTable2 : ICFCConnectionPathTable
    {
        /// <summary>Removes all paths but those of the given connections.</summary>
        void ClearBut(long[] connectionIds);
    }
}
