/*
 * Builds the embedded compare view for unit-conversion objects. AcceptsObjectType admits any type
 * that implements IUnitConversionObject, whatever embedded types are passed. Create makes the
 * generic viewer and wraps each side's project handle and object guid in an ObjectProvider for the
 * content provider. It then links the provider to the viewer and initializes the viewer with the
 * provider and both labels.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.UnitConversionObject;

namespace PELTELOR.ElreVia.UnitConversionEditor.UnitConversionCompare
{
    /// <summary>Makes the compare view of two unit-conversion objects: the generic view over this part's content provider.</summary>
    [TypeGuid("{D5E8A3C2-7F14-4B69-8E2A-1C6F0B93D457}")]
    public class UnitConversionDiffViewerFactory : IEmbeddedDiffViewerFactory
    {
        public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes)
        {
            return typeof(IUnitConversionObject).IsAssignableFrom(objectType);
        }

        public IEmbeddedDiffViewer Create(int nLeftProjectHandle, Guid leftObjectGuid, int nRightProjectHandle, Guid rightObjectGuid, bool bIgnoreWhitespace, bool bIgnoreComments, bool bIgnoreProperties, string stLeftLabel, string stRightLabel)
        {
            IDiffGenericViewer viewer = Utilities.Common.CreateGenericDiffView();
            UnitConversionDiffContentProvider provider = new UnitConversionDiffContentProvider(
                new ObjectProvider(nLeftProjectHandle, leftObjectGuid), new ObjectProvider(nRightProjectHandle, rightObjectGuid));
            provider.ParentViewer = viewer;
            viewer.Initialize(provider, stLeftLabel, stRightLabel);
            // The generic viewer is returned as IEmbeddedDiffViewer; the cast throws if it does
            // not implement that interface.
            return (IEmbeddedDiffViewer)viewer;
        }
    }
}
