/*
 * Lets any object that is a device object open in a new generic device editor.
 */
using System;
using System.Drawing;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// Opens the generic device editor on device objects.
    /// </summary>
    [TypeGuid("{E1B5D8A3-6F2C-4B7E-9D40-3A8C1F5E2B96}")]
    public class GenericDeviceEditorFactory : IEditorViewFactory
    {
        public string Name => "Device editor";

        public string Description => "The pages of a device and of its connectors.";

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes)
        {
            // Any type that implements or derives from IDeviceObject is accepted; the embedded
            // object types play no part.
            return typeof(IDeviceObject).IsAssignableFrom(objectType);
        }

        public IEditorView Create()
        {
            // Each call returns a new editor with its own state.
            return new GenericDeviceEditor();
        }
    }
}
