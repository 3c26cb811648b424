using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Address assignment.
    /// </summary>
    [ReleasedInterface]
    public interface IAddressAssignmentStrategy
    {
        /// <summary>
        /// Calculates an absolute variable representing an address that is a base address after all preceding addresses have been allocated.
        /// </summary>
        /// <param name="location">Input, location</param>
        /// <param name="ioProvider">Input, container</param>
        /// <returns>Output, variable</returns>
        IDirectVariable ResolveBaseAddress(DirectVariableLocation location, IIoProvider ioProvider);

        /// <summary>
        /// Calculates an absolute variable representing an address that is a base address after all preceding addresses have been allocated.
        /// </summary>
        /// <param name="relAddr">Input, relative address.</param>
        /// <param name="ioProvider">Input, container</param>
        /// <returns>Output, variable</returns>
        IDirectVariable ResolveAddress(IDirectVariable relAddr, IIoProvider ioProvider);

        /// <summary>
        /// Updates all variable descriptors that are direct children of the given instance of <see cref="IIoProvider"/>.
        /// </summary>
        /// <param name="ioProvider">Input, container</param>
        void UpdateAddresses(IIoProvider ioProvider);
    }
}
