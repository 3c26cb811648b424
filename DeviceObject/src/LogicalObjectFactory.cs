/*
 * Lets a logical device be created below a device object. AcceptsParentObject admits only
 * IDeviceObject parents. Both Create overloads return a new, empty LogicalObject and ignore any
 * batch arguments. Nothing more is done once the object is created.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>"Add object" of a logical device, below a device: object addbelow DEVICE "Logical device".</summary>
    [TypeGuid("{A7C14E92-5B3D-4F68-8E21-C0D9B6F4A317}")]
    public class LogicalObjectFactory : IObjectFactory
    {
        public string Name => "Logical device";

        public string Description => "A logical device below a device; the devices that belong to it go below it.";

        public string ObjectBaseName => "LogicalDevice";

        public Type ObjectType => typeof(LogicalObject);

        public bool AcceptsParentObject(IObject parentObject) => parentObject is IDeviceObject;

        public IObject Create() => new LogicalObject();

        public IObject Create(string[] stBatchArguments) => new LogicalObject();

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
        }
    }
}
