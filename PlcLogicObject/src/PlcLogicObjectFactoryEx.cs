/*
 * Creates the extended PLC logic object and gives each new one an application beneath it. Create
 * and ObjectType both point at PlcLogicObjectEx. After creation, ObjectCreated looks the object up
 * by project handle and guid. It returns early if any sub-object is already an application.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.ApplicationObject;

namespace PELTELOR.ElreVia.PlcLogicObject
{
	#region PlcLogicObjectFactoryEx

	[TypeGuid("{80E6F5A1-4E23-4CB8-94F9-F3DF85899F19}")]
	public class PlcLogicObjectFactoryEx : PlcLogicObjectFactory
	{
		#region IObjectFactory Members

		public override IObject Create()
		{
			return new PlcLogicObjectEx();
		}

		public override Type ObjectType
		{
			get { return typeof(PlcLogicObjectEx); }
		}

		#endregion

		#region IMetaObjectCreator Members

		public override void ObjectCreated(int nProjectHandle, Guid guidObject)
		{
			IMetaObjectStub oPlcLogicObject = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, guidObject);
			if (oPlcLogicObject != null)
			{
				foreach (Guid subObjectGuid in oPlcLogicObject.SubObjectGuids)
				{
					IMetaObjectStub oExistingApplication = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, subObjectGuid);
					if (oExistingApplication != null
					  && typeof(IApplicationObject).IsAssignableFrom(oExistingApplication.ObjectType))
					{
            return;
					}
				}
			}
      
			// When no application exists, a new device application is added under the created
			// object with a fresh guid and a name derived from the target settings.
			IApplicationObject oApp = APEnvironment.CreateDeviceApplicationObject();
			APEnvironment.ObjectMgr.AddObject(nProjectHandle, 
				guidObject, 
				Guid.NewGuid(), 
				oApp, 
				GetApplicationNameFromTargetSettings(oPlcLogicObject), 
				-1);
		}

		public override string DefaultApplicationName
		{
			get { return "DeviceApplication"; }
		}

		#endregion
	}

	#endregion
}
