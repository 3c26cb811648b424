using System;
using PELTELOR.ElreVia.ProjectCompare;

namespace PELTELOR.ElreVia.TransitionEditor
{
    /// <summary>The compare view of two versions of a transition: the declarations, and the implementations in the inner viewer.</summary>
    public interface ITransitionEmbeddedDiffViewer : IEmbeddedDiffViewer
    {
        void Initialize(int nLeftProjectHandle, Guid leftObjectGuid, int nRightProjectHandle, Guid rightObjectGuid, bool bIgnoreWhitespace, bool bIgnoreComments, bool bIgnoreProperties, string stLeftLabel, string stRightLabel, IEmbeddedDiffViewer implementationDiffViewer);
    }
}
