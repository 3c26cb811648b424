using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    public interface ICFCItem3 : ICFCItem2
    {
        /// <summary>The statements generated for the item when it compiled without errors.</summary>
        string StatementsNoErrors { get; set; }
    }
}
