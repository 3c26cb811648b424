using System;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.PlcLogicObject;

namespace PELTELOR.ElreVia.Redundancy
{
	/// <summary>
	/// Where a redundancy configuration may stand: directly below an application of a PLC logic (its
	/// language model names both), with no objects below it.
	/// </summary>
	internal static class RedundancyObjectCommon
	{
		public static bool AcceptsParentObject(IObject parentObject)
		{
			if (!(parentObject is IApplicationObject) || parentObject.MetaObject == null)
				return false;
			IMetaObject mo = parentObject.MetaObject;
			for (Guid g = mo.ParentObjectGuid; g != Guid.Empty;)
			{
				IMetaObjectStub stub = APEnvironment.ObjectMgr.GetMetaObjectStub(mo.ProjectHandle, g);
				if (typeof(IPlcLogicObject).IsAssignableFrom(stub.ObjectType))
					return true;
				g = stub.ParentObjectGuid;
			}
			return false;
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
