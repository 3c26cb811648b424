/*
 * Answers parent/child placement questions for visualization objects: any child type is accepted,
 * and a parent is accepted when it is absent or implements IApplicationObject.
 */
using System;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.VisualObject
{
	internal abstract class Relationships
	{

		#region IObjectRelationship Members

		public static bool AcceptsChildObject(Type childObjectType)
		{
			return true;
		}

		public static bool AcceptsParentObject(IObject parentObject)
		{
			if (parentObject == null)
				return true;
			return parentObject != null 
				&& ReflectionHelper.CheckImplementsInterface(parentObject, typeof(IApplicationObject).FullName);
		}

		/// <summary>
		/// Returns 0 only when a parent is given, objectType implements IVisualObject and the
		/// parent itself implements IApplicationObject; every other combination returns -1.
		/// </summary>
		public static int CheckRelationships(IObject parentObject, IObject[] childObjects, Type objectType)
		{
			//: Only if visu and if in or under application
			if (parentObject != null 
				&& ReflectionHelper .CheckImplementsInterface(objectType, typeof(IVisualObject).FullName))
			{
				if (!ReflectionHelper.CheckImplementsInterface(parentObject, typeof(IApplicationObject).FullName))
				{
					return -1;
				}
			
				return 0;
			}

			return -1;
		}

		#endregion
	}
}
