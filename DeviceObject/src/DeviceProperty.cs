/*
 * Gives a device object the identification of its description. The identification is read from the
 * device on each access, so it follows updates. The property stores nothing of its own and has no
 * serializable values; OnObjectAdded adds it again when the object is added or loaded.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>The property that a device's object carries: the identification of its description (also after an update of the device).</summary>
    [TypeGuid("{B3A1E5C7-2D84-4F19-9C60-7E2A8D41F5B3}")]
    public class DeviceProperty : IDeviceProperty
    {
        private readonly DeviceObject _device;

        public DeviceProperty(DeviceObject device)
        {
            _device = device;
        }

        public IDeviceIdentification DeviceIdentification => _device.DeviceIdentification;

        public string[] SerializableValueNames => new string[0];

        public object GetSerializableValue(string stValueName) => null;

        public void SetSerializableValue(string stValueName, object value)
        {
        }

        public void BeforeSerialize()
        {
        }

        public void AfterDeserialize()
        {
        }

        /// <summary>
        /// The clone refers to the same device object; the device is not copied.
        /// </summary>
        public object Clone() => new DeviceProperty(_device);

        /// <summary>
        /// Returns 0 for an equal identification and 1 otherwise, so it tells equality, not an
        /// order.
        /// </summary>
        public int CompareTo(object obj) => obj is DeviceProperty other && Equals(other.DeviceIdentification, DeviceIdentification) ? 0 : 1;
    }
}
