using System.Collections.Generic;
using PELTELOR.ElreVia.ToolBox;

namespace PELTELOR.ElreVia.CFCObject
{
    public interface ICFCCustomToolBoxItem2 : ICFCCustomToolBoxItem
    {
        /// <summary>The instance name that the inserted box gets, or null.</summary>
        string DefaultBoxInstance { get; }
    }
}
