/*
 * Holds the placement rules for an HMI client, which the factory calls: no child type is ever
 * accepted, and the parent must be a visualisation manager. CheckRelationships gives -1 for a
 * wrong parent, 1 when any child exists, else 0.
 */
using System;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>Where an HMI client stands: below a visualisation manager, with no objects below it.</summary>
    internal static class HMIVisualizationCommon
    {
        internal static bool AcceptsChildObject(Type childObjectType)
        {
            return false;
        }

        internal static bool AcceptsParentObject(IObject parentObject)
        {
            return parentObject is IVisualManagerObject;
        }

        internal static int CheckRelationships(IObject parentObject, IObject[] childObjects)
        {
            if (!AcceptsParentObject(parentObject))
                return -1;
            return childObjects != null && childObjects.Length > 0 ? 1 : 0;
        }
    }
}
