/*
 * Object factory for the target visualisation. It accepts only a visualisation manager as parent.
 * It creates a fresh object on every call and ignores any batch arguments. It does nothing after
 * creation, and its description repeats the localized name.
 */
using System;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>Makes the target visualisation that is put below a visualisation manager.</summary>
    public class TargetVisualizationObjectFactory : IObjectFactory
    {
        public string Name => Strings.ResourceManager.GetString("TargetVisualizationObjectName");

        public string Description => Name;

        public string ObjectBaseName => "TargetVisualization";

        public Type ObjectType => typeof(TargetVisualizationObject);

        public bool AcceptsParentObject(IObject parentObject) => parentObject is IVisualManagerObject;

        public IObject Create() => new TargetVisualizationObject();

        public IObject Create(string[] stBatchArguments) => Create();

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
        }
    }
}
