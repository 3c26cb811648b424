using System;
using System.Linq;
using System.Diagnostics;

namespace PELTELOR.ElreVia.CAMObject
{
	
	internal static class Common
	{
		/// <summary>
		/// Every child type is accepted; placement is decided only through AcceptsParentObject and
		/// the permission objects.
		/// </summary>
		public static bool AcceptsChildObject(Type childObjectType)
		{
			return true;
		}

		/// <summary>
		/// Checks whether an object can be a parent object for a cam object (for example in case of an insert command)
		/// </summary>
		public static bool AcceptsParentObject(Core.Objects.IObject parentObj)
		{
			// A parent is accepted as soon as one registered permission allows it; if no
			// permissions are registered, Any returns false and creation is refused.
			return APEnvironment.CreateCAMObjectPermissions().Any(p => p.AllowCreationBelow(parentObj));
		}

		internal static bool IsMotionDisabled(DeviceObject.IDeviceObject5 devObj)
		{
			return APEnvironment.SoftMotionPLCSettings.IsSoftMotionDisabled(devObj);
		}

		/// <summary>
		/// Checks whether a project is a Library so that a CAM object may be added at top level.
		/// </summary>
		public static bool AcceptsTopLevel(int nProjectHandle)
		{
			var projAny = APEnvironment.Engine.Projects.GetProjectByHandle(nProjectHandle);
			// An unknown handle yields false.
			if (projAny == null)
				return false;

			// Search for string library at end of path
			return projAny.Path.EndsWith("library", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Find device object
		/// </summary>
		public static DeviceObject.IDeviceObject FindDeviceObject(Core.Objects.IObject obj)
		{
			if (obj == null)
			{
				return null;
			}
			Core.Objects.IMetaObject moSelf = obj.MetaObject;
			return (DeviceObject.IDeviceObject)FindParentObjectOfType(typeof(DeviceObject.IDeviceObject), moSelf.ProjectHandle, moSelf.ObjectGuid);
		}

		/// <summary>
		/// returns the object itself or its nearest parent that implements the given type
		/// </summary>
		public static Core.Objects.IObject FindParentObjectOfType(Type t, int nProjHandle, Guid gdObj)
		{
			// An empty guid ends the upward walk with no match.
			if (gdObj == Guid.Empty)
			{
				return null;
			}
			Core.Objects.IMetaObjectStub moStub = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjHandle, gdObj);
			// The object itself is tested before its parents, so a matching object returns itself.
			if (Utilities.ReflectionHelper.CheckImplementsInterface(moStub.ObjectType, t.FullName))
			{
				return APEnvironment.ObjectMgr.GetObjectToRead(nProjHandle, gdObj).Object;
			}
			else
			{
				return FindParentObjectOfType(t, nProjHandle, moStub.ParentObjectGuid);
			}
		}

		public static bool CheckIdentifier(string stName)
		{
			Core.LanguageModel.IScanner scanner = APEnvironment.LanguageModelMgr.CreateScanner(stName, true, true, true, true);
			Debug.Assert(scanner != null);
			Core.LanguageModel.IToken token;
			return (scanner.Match(Core.LanguageModel.TokenType.Identifier, true, out token) > 0);
		}

		public static bool IsASCII(string st)
		{
			// UTF-8 uses one byte only for characters below 0x80, so equal counts mean every
			// character is ASCII. For example, "abc" gives 3 and 3, while "ä" gives 2 bytes for 1
			// char.
			return System.Text.Encoding.UTF8.GetByteCount(st) == st.Length;
		}
	}
}
