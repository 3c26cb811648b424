/*
 * Controls where the extended PLC logic object may be placed. The parent must be a device object
 * or a device application. The parent is refused if it already holds a sub-object whose type is
 * this class or derives from it, so each parent gets at most one.
 */
using System.Linq;
using System.Xml.Serialization;
using System.Reflection;
using System.Windows.Forms;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.ApplicationObject;

namespace PELTELOR.ElreVia.PlcLogicObject
{
	#region Extended PlcLogicObject

	[TypeGuid("{65692D01-2342-4409-AEAF-3BFDDAF8145E}")]
	[StorageVersion("3.5.6.0")]
	class PlcLogicObjectEx : PlcLogicObject
	{
		public override bool AcceptsParentObject(IObject parentObject)
		{
			if (!(parentObject is IDeviceObject || parentObject is IDeviceApplication))
				return false;

			// Each sub-object guid is resolved to its stub within the parent's project, so its
			// object type can be compared against this class.
			if (parentObject.MetaObject.SubObjectGuids.Any(item =>
			{
				IMetaObjectStub stub = APEnvironment.ObjectMgr.GetMetaObjectStub(parentObject.MetaObject.ProjectHandle, item);
				return typeof(PlcLogicObjectEx).IsAssignableFrom(stub.ObjectType);
			}))
			{
				return false;
			}
			
			return true;
		}
	}

	#endregion
}
