using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Online;
using System;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Device module companion object: access properties of a project related connection.
    /// For an object at hand, there must be exactly one such interface for each IGateway.
    /// </summary>
    [ReleasedInterface]
    public interface ICommunicationSettings
    {
        /// <summary>IGateway guid</summary>
		Guid Gateway { get; set; }

        /// <summary>short communication parameterization - implements IDeviceAddress</summary>
        IDeviceAddress Address { get; set; }
        
        /// <summary>request user login data for each login</summary>
        bool PromptAtLogin { get; set; }
	}
}
