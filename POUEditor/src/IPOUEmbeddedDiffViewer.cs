using System;
using PELTELOR.ElreVia.ProjectCompare;

namespace PELTELOR.ElreVia.POUEditor
{
    /// <summary>The compare view of two versions of a POU: the declarations, and the implementations in the inner viewer.</summary>
    public interface IPOUEmbeddedDiffViewer : IEmbeddedDiffViewer
    {
        void Initialize(int nLeftProjectHandle, Guid leftObjectGuid, int nRightProjectHandle, Guid rightObjectGuid, bool bIgnoreWhitespace, bool bIgnoreComments, bool bIgnoreProperties, string stLeftLabel, string stRightLabel, IEmbeddedDiffViewer implementationDiffViewer);
    }
}
