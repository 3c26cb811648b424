using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    public interface ICFCItem5 : ICFCItem4
    {
        /// <summary>The element group that holds the item, or null.</summary>
        Guid? ElementGroupId { get; set; }

        bool IsPartOfAGroup { get; }

        /// <summary>All statements generated for the item, the implicit ones left out.</summary>
        string FullStatementsNotImplicit { get; set; }
    }
}
