using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Provides access to a device catalogue control.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceCatalogue
    {
        /// <summary>
        /// Filter applied to the catalogue.
        /// </summary>
        IDeviceCatalogueFilter Filter { get; set; }

        /// <summary>
        /// Context to show matching devices.
        /// </summary>
        IDeviceIdentification Context { get; set; }

        /// <summary>
        /// VendorSpecificStructure in Catalogue. true -> VendorSpecificStructure, false -> standard
        /// </summary>
        bool VendorSpecificStructure { get; set; }

        /// <summary>
        /// Access the catalogue's filter property for nested connector information.
        /// </summary>
        IDeviceCatalogueFilter CreateChildConnectorFilter(string[] matchingChildConnectors);

        /// <summary>
        /// Access catalogue control.
        /// </summary>
        Control Control { get; }

        /// <summary>
        /// Query selected device.
        /// </summary>
        IDeviceDescription SelectedDevice { get; }

        /// <summary>
        /// Called before updateing the object catalogue.
        /// </summary>
        void BeginUpdate();
		
		/// <summary>
        /// Called after updateing the object catalogue.
        /// </summary>
        void EndUpdate();
		
        /// <summary>
        /// Fired when another item is suggested to the user.
        /// </summary>
        event EventHandler SelectionChanged;
    }

    /// <summary>
    /// Provides access to a device catalogue control.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceCatalogue2 : IDeviceCatalogue
    {
        /// <summary>
        /// Creates a filter to match PLC devices.
        /// </summary>
        IDeviceCatalogueFilter CreatePLCFilter();

        /// <summary>
        /// Fired when an item in the catalogue tree is double-clicked.
        /// </summary>
        event EventHandler CatalogueTreeDoubleClick;
    }

    /// <summary>
    /// Provides access to a multi version device catalogue control.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceCatalogue3 : IDeviceCatalogue2
    {
        /// <summary>
        /// Check for matching versions
        /// </summary>
        IDeviceIdentification VersionMatch { get; set; }

        /// <summary>
        /// Limit view to the provided devices identification only
        /// </summary>
        IDeviceIdentification[] AllowOnly { get; set; }
    }

    /// <summary>
    /// Provides access to a multi version device catalogue control and
    /// sets the support for multi select of devices.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceCatalogue4 : IDeviceCatalogue3
    {
        /// <summary>
        /// Array of the selected device identifications.
        /// </summary>
        IDeviceIdentification[] SelectedDeviceIds { get; set; }
    }

    /// <summary>
    /// Provides access to a multi select device catalogue control.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceCatalogue5 : IDeviceCatalogue4
    {
        /// <summary>
        /// Indicates if the multi select support for devices is set or not.
        /// </summary>
        bool MultiSelect { get; set; }
    }
}
