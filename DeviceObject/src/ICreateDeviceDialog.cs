using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Custom create device dialog as returned by IDeviceDescription.CreateDevice.
    /// </summary>
    [ReleasedInterface]
    public interface ICreateDeviceDialog
    {
        /// <summary>
        /// Notifies the dialog object that the device could have been changed, for instance by dragging a new device on top of the device selection.
        /// Is only called by the framework in verbatim device mode when a new device is dragged on top of the device selection.
        /// </summary>
        /// <param name="target">optional</param>
        void ChangeTarget(IMetaObject target);

        /// <summary>
        /// The currently selected device description, or null when no device is selected. When a device description is returned (that is not null),
        /// the framework will assume that the dialog did maybe modify at least one input parameter for IDeviceDescription.CreateDevice.
        /// </summary>
        IDeviceDescription SelectedDeviceDescription { get; }

        /// <summary>
        /// The currently created device. Reset to Guid.Empty every time it is possible to deselect a device in the device catalogue - which might include multi-select grids.
        /// </summary>
        Guid CreatedDevice { get; }

        /// <summary>
        /// Raised when a device has been newly constructed either by dropping an object from elsewhere or selecting an item in the catalogue tree.
        /// </summary>
        event EventHandler DeviceCreated;
    }
}
