/*
 * Decides whether a visual manager may sit under a given parent object. The parent must implement
 * IApplicationObject, and the code counts the parent's sub-objects whose type implements
 * IVisualManagerObject. AcceptsParentObject is the check before insertion and wants no such
 * manager yet. CheckRelationships is the check afterwards and wants exactly one.
 */
using System;
using System.Diagnostics;
using PELTELOR.ElreVia.ApplicationObject;

namespace PELTELOR.ElreVia.VisualObject
{
	abstract class ManagerCommon
	{
		/// <summary>
		/// Places no restriction: every child type is accepted.
		/// </summary>
		public static bool AcceptsChildObject(Type childObjectType)
		{
			return true;
		}

		public static bool AcceptsParentObject(PELTELOR.ElreVia.Core.Objects.IObject parentObject)
		{
			return parentObject != null &&
				PELTELOR.ElreVia.Utilities.ReflectionHelper.CheckImplementsInterface(parentObject, typeof(IApplicationObject).FullName) &&
				GetVisualManagerCount(parentObject) < 1;
		}

		/// <summary>
		/// Returns -1 for a null parent, a parent that is not an application object, or a manager
		/// count other than one (zero or two, for example), and 0 otherwise; childObjects is not
		/// inspected.
		/// </summary>
		public static int CheckRelationships(PELTELOR.ElreVia.Core.Objects.IObject parentObject, PELTELOR.ElreVia.Core.Objects.IObject[] childObjects)
		{
			if (parentObject != null)
			{
				if (!PELTELOR.ElreVia.Utilities.ReflectionHelper.CheckImplementsInterface(parentObject, typeof(IApplicationObject).FullName) || GetVisualManagerCount(parentObject) != 1)
				{
					return -1;
				}
			}
			else
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Fetches a stub for each sub-object GUID in the parent's project and counts those whose
		/// ObjectType implements IVisualManagerObject; a null GUID array yields 0.
		/// </summary>
		private static int GetVisualManagerCount(PELTELOR.ElreVia.Core.Objects.IObject parentObject)
		{
			Debug.Assert(parentObject != null);
			Debug.Assert(parentObject.MetaObject != null);

			System.Guid[] asuguidObject = parentObject.MetaObject.SubObjectGuids;
			int visualManagers = 0;
			if (asuguidObject != null)
			{
				foreach (Guid guidObject in asuguidObject)
				{
					PELTELOR.ElreVia.Core.Objects.IMetaObjectStub metaObjectStub = PELTELOR.ElreVia.Core.SystemInstances.ObjectMgr.GetMetaObjectStub(parentObject.MetaObject.ProjectHandle, guidObject);
					Debug.Assert(metaObjectStub != null);
					if (PELTELOR.ElreVia.Utilities.ReflectionHelper.CheckImplementsInterface(metaObjectStub.ObjectType, typeof(IVisualManagerObject).FullName))
					{
						visualManagers++;
					}
				}
			}
			return visualManagers;
		}

	}
}
