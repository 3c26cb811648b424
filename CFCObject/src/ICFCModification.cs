using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>The compare state of an item in a diff view.</summary>
    public interface ICFCModification
    {
        bool Added { get; set; }

        bool Deleted { get; set; }

        bool DeletedBefore { get; set; }

        bool DeletedAfter { get; set; }

        bool Changed { get; set; }

        bool Accepted { get; set; }

        bool IsModified { get; }
    }
}
