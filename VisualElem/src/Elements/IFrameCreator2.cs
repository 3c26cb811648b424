using System.Collections.Generic;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>Makes frame elements that show another visualisation, its interface variables bound to expressions.</summary>
    public interface IFrameCreator2 : IVisualElemCreator2
    {
        string ContainedVisu { get; set; }

        IDictionary<string, string> InterfaceAssignments { get; }
    }
}
