using System;

using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Represent the modules of an adapter/slave or scanner/master, the basic type for a connector's IAdapterList.
    /// Unlike the IAdapterList, this interface does not support insertion and deletion of modules.
    /// This interface is a short-hand for a IDeviceIdentification based 'arrays of modules'.
    /// </summary>
    [ReleasedInterface]
    public interface IAdapter
    {
        /// <summary>module count</summary>
        int ModulesCount { get; }

        /// <summary>array of module guids</summary>
        Guid[] Modules { get; }

        /// <summary>
        /// Returns module's guid at index.
        /// </summary>
        /// <param name="nIndex">Module index.</param>
        /// <returns>Device guid or Guid.Empty if index is out of range.</returns>
        Guid GetDeviceGuid(int nIndex);
    }
}
