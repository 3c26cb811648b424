using System;
using System.Collections;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>Makes the compare view of an object type, embedded in the project compare.</summary>
    public interface IEmbeddedDiffViewerFactory
    {
        bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes);

        IEmbeddedDiffViewer Create(int nLeftProjectHandle, Guid leftObjectGuid, int nRightProjectHandle, Guid rightObjectGuid, bool bIgnoreWhitespace, bool bIgnoreComments, bool bIgnoreProperties, string stLeftLabel, string stRightLabel);
    }
}
