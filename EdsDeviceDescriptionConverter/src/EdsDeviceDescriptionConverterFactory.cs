using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.EdsDeviceDescriptionConverter
{
    /// <summary>
    /// Makes the converter of CANopen EDS/DCF files; the device editor installs the EDS files it
    /// writes through this type GUID.
    /// </summary>
    [TypeGuid("{1ce4a9c1-37d3-496c-9e80-cd99ad3807ee}")]
    public class EdsDeviceDescriptionConverterFactory : IDeviceDescriptionConverterFactory
    {
        public IDeviceDescriptionConverter Create()
        {
            return new EdsDeviceDescriptionConverter();
        }
    }
}
