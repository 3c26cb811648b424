/*
 * Holds what is needed to update one device: its object stub, its current identification and the
 * target identification. It also holds a flag for whether the device is updated, which starts as
 * true and is changed through the table's check box column.
 */
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceEditorCIP.UpdateDevice
{
    public class UpdateInformation
    {
        public UpdateInformation(IMetaObjectStub deviceStub, IDeviceIdentification devId, IDeviceIdentification destinationDevDesc)
        {
            DeviceStub = deviceStub;
            DevId = devId;
            DestinationDevDesc = destinationDevDesc;
            // Every device starts selected for update.
            UpdateDevice = true;
        }

        public IMetaObjectStub DeviceStub
        {
            get;
            private set;
        }

        public IDeviceIdentification DevId
        {
            get;
            private set;
        }

        public IDeviceIdentification DestinationDevDesc
        {
            get;
            private set;
        }

        public bool UpdateDevice
        {
            get;
            set;
        }
    }
}
