/*
 * Object factory for the web visualisation, built like the target one. Only a visualisation
 * manager is accepted as parent, batch arguments are ignored, every call creates a new object, and
 * nothing happens after creation.
 */
using System;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>Makes the web visualisation that is put below a visualisation manager.</summary>
    public class WebVisualizationObjectFactory : IObjectFactory
    {
        public string Name => Strings.ResourceManager.GetString("WebVisualizationObjectName");

        public string Description => Name;

        public string ObjectBaseName => "WebVisualization";

        public Type ObjectType => typeof(WebVisualizationObject);

        public bool AcceptsParentObject(IObject parentObject) => parentObject is IVisualManagerObject;

        public IObject Create() => new WebVisualizationObject();

        public IObject Create(string[] stBatchArguments) => Create();

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
        }
    }
}
