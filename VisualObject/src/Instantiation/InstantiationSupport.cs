using System;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject.Instantiation
{
    /// <summary>Finds visualisations by their identification.</summary>
    internal static class ObjectUtils
    {
        /// <summary>The visualisation of the Guid in the primary project (no library name) or in the open library of that name; null when there is none.</summary>
        public static IMetaObjectStub FindVisualObject(string stLibraryDisplayName, Guid gdObject)
        {
            IProject project = string.IsNullOrEmpty(stLibraryDisplayName)
                ? SystemInstances.Engine.Projects.PrimaryProject
                : SystemInstances.Engine.Projects.Projects.FirstOrDefault(p => p.Library && string.Equals(p.Id, stLibraryDisplayName, StringComparison.OrdinalIgnoreCase));
            if (project == null || gdObject == Guid.Empty || !SystemInstances.ObjectMgr.ExistsObject(project.Handle, gdObject))
                return null;
            IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, gdObject);
            return typeof(IVisualObject).IsAssignableFrom(mos.ObjectType) ? mos : null;
        }
    }

    /// <summary>
    /// An instance of a library's visualisation gets its code once the library is open: until then
    /// its language model is empty (not an error that the library's loading would take back).
    /// </summary>
    internal class DeferredVisualObjectLanguageModelProvision
    {
        public static DeferredVisualObjectLanguageModelProvision Singleton { get; } = new DeferredVisualObjectLanguageModelProvision();

        public bool DeferObjectIfNecessary(VisualInstanceObject instance)
        {
            string stLibrary = instance.VisualizationIdentification.LibraryDisplayName;
            return !string.IsNullOrEmpty(stLibrary) && !SystemInstances.Engine.Projects.Projects.Any(p => p.Library && string.Equals(p.Id, stLibrary, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>"Add object" for an instance of a visualisation below an application.</summary>
    [Core.Components.TypeGuid("{4E7A2C95-1B36-4D80-9F52-6C0E8B3A7D14}")]
    public class VisualInstanceObjectFactory : IObjectFactory
    {
        public string Name => Strings.ResourceManager.GetString("VisualInstanceObjectName");

        public string Description => Strings.ResourceManager.GetString("VisualInstanceObjectDescription");

        public string ObjectBaseName => "VisualizationInstance";

        public Type ObjectType => typeof(VisualInstanceObject);

        public bool AcceptsParentObject(IObject parentObject) => Common.AcceptsParentObject(parentObject);

        public IObject Create() => new VisualInstanceObject();

        public IObject Create(string[] stBatchArguments) => Create();

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
        }
    }
}
