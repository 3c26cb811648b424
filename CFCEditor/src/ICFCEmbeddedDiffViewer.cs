/*
 * Extends the embedded diff viewer contract with a CFC-specific initialization that sets up a
 * comparison of two objects.
 */
using System;

using PELTELOR.ElreVia.CFCObject;

using PELTELOR.ElreVia.CFCEditor;

using PELTELOR.ElreVia.Core.Objects;

using PELTELOR.ElreVia.ProjectCompare;

namespace PELTELOR.ElreVia.CFCEditor {
    public interface ICFCEmbeddedDiffViewer : IEmbeddedDiffViewer2 {

        /// <summary>
        /// Each side is identified by a project handle and an object guid. The flags filter what is
        /// compared, and implProvider supplies the CFC implementation objects.
        /// </summary>
        void Initialize(int nLeftProjectHandle, Guid leftObjectGuid, int nRightProjectHandle, Guid rightObjectGuid, bool bIgnoreWhitespace, bool bIgnoreComments, bool bIgnoreProperties, string stLeftLabel, string stRightLabel, ICFCImplementationObjectProvider implProvider);
    }
}
