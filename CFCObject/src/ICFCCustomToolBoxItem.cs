using System.Collections.Generic;
using PELTELOR.ElreVia.ToolBox;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A toolbox entry of a plug-in that inserts a box of a given type.</summary>
    public interface ICFCCustomToolBoxItem : IToolBoxItem
    {
        string DefaultBoxType { get; }
    }
}
