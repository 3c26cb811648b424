using System;
using System.Xml;
using System.IO;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Customize the transformation of an external XML file into a ElreVia description.
    /// </summary>
    [ReleasedInterface]
    public interface IDevdescBuilderCustomizationFactory
    {
        /// <summary>
        /// Determine whether to apply a customization, given the guid and identification information of a device.
        /// The methods may return false if the converters guid does not match, or if the identification passed is less specific than expected.
        /// </summary>
        bool GetMatch(Guid converterFactoryGuid, IDeviceIdentification identification);

        /// <summary>
        /// Manipulate the resulting XmlDocument or the Stream to obtain the desired traits.
        /// </summary>
        bool CustomizeDevdesc(XmlDocument xmlDoc, Stream stream);
    }
}
