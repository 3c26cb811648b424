/*
 * Offers the HMI client in the add-object choice. Its name and description are read from the
 * string resources on each access, and it is allowed only below a visualisation manager. Creation
 * asks the component manager for a new instance by the object's type guid; batch arguments are
 * ignored and nothing follows creation.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>"Add object" for an HMI client below a visualisation manager.</summary>
    [TypeGuid("{7B3F0E91-4C25-4A8D-9E16-2F5A8C0D7B63}")]
    public class HMIVisualizationObjectFactory : IObjectFactory
    {
        public string Name => Strings.ResourceManager.GetString("HMIVisualizationObjectName");

        public string Description => Strings.ResourceManager.GetString("HMIVisualizationObjectDescription");

        public string ObjectBaseName => "HMIVisualization";

        public Type ObjectType => typeof(HMIVisualizationObject);

        public bool AcceptsParentObject(IObject parentObject) => HMIVisualizationCommon.AcceptsParentObject(parentObject);

        public IObject Create() => (IObject)ComponentManager.Singleton.CreateInstance(HMIVisualizationObject.TypeGuid);

        public IObject Create(string[] stBatchArguments) => Create();

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
        }
    }
}
