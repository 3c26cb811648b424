using System;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Redundancy
{
	/// <summary>
	/// Where a redundancy configuration may stand: directly below an application, with no objects
	/// below it.
	/// </summary>
	internal static class RedundancyObjectCommon
	{
		public static bool AcceptsParentObject(IObject parentObject)
		{
			return parentObject is IApplicationObject;
		}

		public static bool AcceptsChildObject(Type childObjectType)
		{
			return false;
		}

		/// <summary>0 where the relationships are allowed, -1 where not.</summary>
		public static int CheckRelationships(IObject parentObject, IObject[] childObjects)
		{
			return AcceptsParentObject(parentObject) && (childObjects == null || childObjects.Length == 0) ? 0 : -1;
		}
	}
}
