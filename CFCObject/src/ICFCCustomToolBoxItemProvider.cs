using System.Collections.Generic;
using PELTELOR.ElreVia.ToolBox;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A plug-in class that adds entries to the CFC toolbox.</summary>
    public interface ICFCCustomToolBoxItemProvider
    {
        IEnumerable<ICFCCustomToolBoxItem> CustomToolBoxItems { get; }
    }
}
