using PELTELOR.ElreVia.Core.Components;
using System;
using System.Drawing;


namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Interface of a device category (aka implementation type) for use in the device catalogue. 
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceCategory
    {
        /// <summary>
        /// Numeric category identifier to be used in the device description language
        /// </summary>
        int Category { get; }

        /// <summary>
        /// Implementation type of parent, or <c>Guids.Empty</c>.
        /// </summary>
        Guid ParentDeviceCategory { get; }

        /// <summary>
        /// Name of the category to be used in the device catalogue
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Descriptive string of this category. 
        /// Used in the device catalogue for groups of device categories.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Small icon representing this category. If this is <c>null</c>, it is not shown in device catalogue.
        /// </summary>
        Icon SmallIcon { get; }

        /// <summary>
        /// Large icon representing this category. If this is <c>null</c>, it is not shown in device catalogue.
        /// </summary>
        Icon LargeIcon { get; }
    }
}
