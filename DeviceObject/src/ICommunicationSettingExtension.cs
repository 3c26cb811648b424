using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Configure IProjectProviderExt.SetDeviceAddressAndChildAddress 
    /// </summary>
    [ReleasedInterface]
    public interface ICommunicationSettingExtension
    {
        /// <summary>
        /// Activates Child DeviceAddresses
        /// </summary>
        /// <param name="objectGuid">Object Guid, whose IProjectConnection is to be modified</param>
        /// <param name="gatewayGuid">IGateway Guid</param>
        /// <param name="address">IDeviceAddress to be modified</param>
        /// <param name="bSetAddressToChildToo">IProjectConnection.Child.Address = IProjectConnection.Address</param>
        /// <returns>
        /// <br>True : Child-Connections requiring resetting (markReset) will be reset.<br></br>
        /// <br>False: Otherwise</br>
        /// </returns>
        bool SetDeviceAddressAndChildAddress(Guid objectGuid, Guid gatewayGuid, IDeviceAddress address, bool bSetAddressToChildToo);
    }
}
