/*
 * Static parent/child rules for unit-conversion objects: any child type is accepted, and a parent
 * must be absent or implement IApplicationObject.
 */
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Core.Objects;

using System;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.UnitConversionObject
{
	abstract class Relationships
	{
		#region methods

        public static bool AcceptsChildObject(Type childObjectType)
		{
            return true;
		}


		public static bool AcceptsParentObject(IObject parentObject)
		{
            if (parentObject == null) 
                return true;
            // The interface check goes by full type name, so it works on the parent object's
            // runtime type.
            if (ReflectionHelper.CheckImplementsInterface(parentObject, typeof(IApplicationObject).FullName))
                return true;
            return false;
		}


		public static int CheckRelationships(IObject parentObject, IObject[] childObjects, Type objectType)
		{
            // A match (0) needs all three: a non-null parent, an objectType implementing
            // IUnitConversionObject, and a parent implementing IApplicationObject. With a null
            // parent the result is -1, even though AcceptsParentObject accepts null.
            if (parentObject != null && ReflectionHelper.CheckImplementsInterface(objectType, typeof(IUnitConversionObject).FullName)) {
                if (!ReflectionHelper.CheckImplementsInterface(parentObject, typeof(IApplicationObject).FullName))
                    return -1;
                return 0;   // matching allowed
            } else
			    return -1;	// no match
		}


		#endregion
	}
}
