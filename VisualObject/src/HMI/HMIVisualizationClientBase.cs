using System;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>A visualisation client below a visualisation manager: where it may stand and what its name may be.</summary>
    public abstract class HMIVisualizationClientBase : GenericObject2, IObject
    {
        /// <summary>The namespace of the client's generated code.</summary>
        public abstract Guid Namespace { get; }

        /// <summary>Whether the controller must hold the visualisation for the client to show it.</summary>
        public abstract bool RequiresDownloadedVisualization { get; }

        public abstract bool AcceptsChildObject(Type childObjectType);

        public abstract bool AcceptsParentObject(IObject parentObject);

        /// <summary>0: the object stands right; -1: its parent is wrong; 1: it has children it may not have.</summary>
        public abstract int CheckRelationships(IObject parentObject, IObject[] childObjects);

        public abstract bool CheckName(string stName);
    }
}
