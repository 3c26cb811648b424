using System;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ApplicationObject;

namespace PELTELOR.ElreVia.VisualObject.Instantiation
{
    /// <summary>
    /// This is a holder for static values only. The abstract class and protected constructor keep
    /// it from being created directly.
    /// </summary>
    internal abstract class Guids
    {
        protected Guids()
        {
        }

        /// <summary>
        /// VisualInstanceObject.Namespace returns this guid.
        /// </summary>
        public static readonly Guid NamespaceGuid = new Guid("{FA65F0A5-32AB-4682-B630-26E62F7F2FD2}");
    }

    internal abstract class Common
    {
        /// <summary>
        /// Checks relationships
        /// </summary>
        /// <param name="parentObject">The parent object, may be null</param>
        /// <param name="childObjects">Array of child objects</param>
        /// <returns>See <see cref="IObject.CheckRelationships"/></returns>
        public static int CheckRelationships(IObject parentObject, IObject[] childObjects)
        {
            // The type test is already false for null, so both a missing parent and a
            // non-application parent give -1.
            if (parentObject == null || !(parentObject is IApplicationObject))
            {
                // We do not accept top level objects
                return -1;
            }

            // A null array and an empty array are both treated as "no children".
            if (childObjects != null && childObjects.Length > 0)
            {
                // there are no child objects allowed
                return 1;
            }

            // 0 is returned only for an application parent with no children.
            return 0;
        }

        /// <summary>
        /// See <see cref="IObject.AcceptsChildObject"/>
        /// </summary>
        public static bool AcceptsChildObject(Type childObjectType)
        {
            // No child type is ever accepted, which agrees with CheckRelationships returning 1 for
            // any children.
            return false;
        }

        /// <summary>
        /// See <see cref="IObject.AcceptsParentObject"/>
        /// </summary>
        public static bool AcceptsParentObject(IObject parentObject)
        {
            if (parentObject != null && parentObject is IApplicationObject )
            {
                return true;
            }
            
            return false;
        }
    }
}
