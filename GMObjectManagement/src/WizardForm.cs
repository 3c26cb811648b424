/*
 * Wraps device descriptions and implementation object factories as entries that keep the wrapped
 * value and give display text through ToString: a device shows as "Name (Vendor)" and a factory
 * shows as its Name.
 */
using System;
using Lorvolin.GMProgrammer.GMCommon;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.ImplementationObject;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;

namespace Lorvolin.GMProgrammer.GMObjectManagement
{
    internal class DeviceDescriptionEntry
    {

        internal DeviceDescriptionEntry(IDeviceDescription deviceDescription)
        {
            // A null description is only reported through the message service; the constructor
            // does not stop, and the null is still stored.
            if (deviceDescription == null)
            {
                SystemInstances.Engine.MessageService.Error("Device information is not exist.");
            }

            this.DeviceDescription = deviceDescription;
        }

        public IDeviceDescription DeviceDescription
        {
            get;
            private set;
        }

        public override string ToString()
        {
            // A device named X from vendor Y gives "X (Y)".
            var stEntry = string.Format("{0} ({1})",
                         this.DeviceDescription.DeviceInfo.Name,
                         this.DeviceDescription.DeviceInfo.Vendor);
            return stEntry;
        }
    }

    internal class ImplObjectFactoryEntry
    {

        internal ImplObjectFactoryEntry(Guid factoryGuid, IImplementationObjectFactory factory)
        {
            // Both checks only report an error; the guid and the factory are stored either way.
            if (factoryGuid == Guid.Empty)
            {
                SystemInstances.Engine.MessageService.Error("Program language GUID is empty.");
            }
            if (factory == null)
            {
                SystemInstances.Engine.MessageService.Error("Program language is empty.");
            }
            this.FactoryGuid = factoryGuid;
            this.Factory = factory;
        }

        public Guid FactoryGuid
        {
            get;
            private set;
        }

        public IImplementationObjectFactory Factory
        {
            get;
            private set;
        }

        public override string ToString()
        {
            return this.Factory.Name;
        }
    }
}
