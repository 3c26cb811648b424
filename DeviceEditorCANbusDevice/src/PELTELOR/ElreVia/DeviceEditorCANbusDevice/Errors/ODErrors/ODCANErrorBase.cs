using System;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;

using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Errors.ODErrors
{
	/// <summary>
	/// Base class for all OD message.
	/// </summary>
	public abstract class ODCANErrorBase : CANErrorBase
	{
		#region member
		private IODObject _ODObject;
		#endregion 

		/// <summary>
		/// Initializes a new instance of the <see cref="ODCANErrorBase"/> class.
		/// </summary>
		/// <param name="nProjectHandle">the project where message was found</param>
		/// <param name="objectGuid">the device, which has been associated with message</param>
		/// <param name="obj">the object to which the message is associated</param>
		public ODCANErrorBase(int nProjectHandle, Guid objectGuid, IODObject obj) : base(nProjectHandle, objectGuid)
        {
            // obj must not be null, because Text and Position both dereference it.
            _ODObject = obj;
        }

		/// <summary>
		/// Gets the object to which the message is associated.
		/// </summary>
		public IODObject ODObject
		{
			get { return _ODObject; }
		}

		/// <summary>
		/// Gets the text of the message.
		/// </summary>
		public override string Text
		{
			get
			{
                IMetaObjectStub device = APEnvironment.ObjectMgr.GetMetaObjectStub(ProjectHandle, ObjectGuid);

				// A device that can no longer be found is shown with the unknown-device name.
				string strDeviceName = Strings.UnknownDevice;
				if( device != null )
				{
					strDeviceName = device.Name;
				}

                string strTemplate = Strings.CompileObjectHead;
                string strSubTempate = Strings.CompileSubObjectHead;

                string strStart = string.Empty;

                // Only simple objects with a subindex of 0 or more get the subindex heading. Other
                // objects, and simple objects with a negative subindex, show the index alone.
                if (_ODObject is ISimpleObject && (_ODObject as ISimpleObject).SubIndex >= 0)
                    strStart = string.Format(strSubTempate, strDeviceName, (_ODObject as ISimpleObject).Index, (_ODObject as ISimpleObject).SubIndex);
                else
                    strStart = string.Format(strTemplate, strDeviceName, _ODObject.Index);

                return strStart;
			}
		}

		/// <summary>
		/// Gets the position of the message to be displayed.
		/// </summary>
		/// <value>The position.</value>
		public override long Position
		{
			get
			{
				// Always resolves to the object dictionary page, which encodes its positions with
				// page identifier 0x01.
				return ObjectDictionaryPage.CalculatePagePosition(_ODObject);
			}
		}
	}
}
