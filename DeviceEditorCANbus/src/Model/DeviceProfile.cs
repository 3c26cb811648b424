using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>
    /// The process data objects of a CANopen device profile that the automatic PDO mapping takes
    /// first: the objects that the device reads (outputs, for receive PDOs) and writes (inputs, for
    /// transmit PDOs). Known: CiA 401, generic I/O modules.
    /// </summary>
    public class DeviceProfile
    {
        public class DeviceProfileEntry
        {
            /// <summary>The indices of the objects that stand for one another, the first that the device has is taken.</summary>
            public List<int> lObjectList = new List<int>();

            public DeviceProfileEntry(params int[] indices)
            {
                lObjectList.AddRange(indices);
            }
        }

        public List<DeviceProfileEntry> lInputDeviceProfiles = new List<DeviceProfileEntry>();

        public List<DeviceProfileEntry> lOutputDeviceProfiles = new List<DeviceProfileEntry>();

        /// <summary>The profile of the number (the low word of object 16#1000), else null.</summary>
        public static DeviceProfile GetProfile(ushort usProfileId)
        {
            if (usProfileId != 401)
                return null;
            DeviceProfile profile = new DeviceProfile();
            // digital inputs 8 bit, 16 bit; analogue inputs 16 bit, 32 bit
            profile.lInputDeviceProfiles.Add(new DeviceProfileEntry(0x6000, 0x6100));
            profile.lInputDeviceProfiles.Add(new DeviceProfileEntry(0x6401, 0x6402));
            // digital outputs 8 bit, 16 bit; analogue outputs 16 bit, 32 bit
            profile.lOutputDeviceProfiles.Add(new DeviceProfileEntry(0x6200, 0x6300));
            profile.lOutputDeviceProfiles.Add(new DeviceProfileEntry(0x6411, 0x6412));
            return profile;
        }
    }
}
