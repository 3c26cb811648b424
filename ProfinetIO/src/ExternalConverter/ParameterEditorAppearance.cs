/*
 * Decides whether the parameter editor page is shown for a connector. The editor is suppressed
 * only under these conditions: the page is an IEditorPageAppearance with identifier
 * "ParameterEditor", the connector's module type is 81, 82 or 84, its device is a physical
 * ILogicalDevice, and one of the mapped devices it points to carries a custom item "IParamCode".
 * In that case it returns 1001. Every other path shows the editor and returns -1.
 */
using System;

using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core.Object;
using PELTELOR.ElreVia.ProfinetIO;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject.EditObject;

namespace PELTELOR.ElreVia.ProfinetIO.ExternalConverter
{
    public class ParameterEditorAppearance : IAppearancePageFactory
    {
        public int ShowEditor(int nProjectHandle, Guid objectGuid, IConnector connector, IEditorPage page, out bool bShowEditor)
        {
            if (page != null && page is IEditorPageAppearance)
            {
                IEditorPageAppearance appearance = page as IEditorPageAppearance;
                // The identifier comparison is an exact, case-sensitive string match, so any other
                // page identifier falls straight through to showing the editor.
                if (appearance.PageIdentifier == "ParameterEditor" && connector != null)
                {
                    switch (connector.ModuleType)
                    {
                        case 81:
                        case 82:
                        case 84:
                            {
                                ILogicalDevice device = connector.GetDeviceObject() as ILogicalDevice;
                                if (device != null)
                                {
                                    if (device.IsPhysical)
                                    {
                                        // Every mapped entry is checked, but unmapped ones are
                                        // skipped because they have no target device to read.
                                        foreach (IMappedDevice map in device.MappedDevices)
                                        {
                                            if (map.IsMapped)
                                            {
                                                Guid mapID = map.GetMappedDevice;
                                                // The target object is read through the object
                                                // manager for the given project handle; an object
                                                // that is not an IDeviceObject becomes null and is
                                                // skipped.
                                                IDeviceObject obj = ((IObjectManager)APEnvironment.ObjectMgr).GetObjectToRead(nProjectHandle, mapID).Object as IDeviceObject;
                                                if (obj != null && obj.CustomItems is ICustomItemList2)
                                                {
                                                    // Only custom item lists that implement
                                                    // ICustomItemList2 can be searched; a non-empty
                                                    // index array means at least one "IParamCode" item
                                                    // exists.
                                                    int[] idx = ((ICustomItemList2)obj.CustomItems).FindCustomItems("IParamCode");
                                                    if (idx.Length > 0)
                                                    {
                                                        bShowEditor = false;
                                                        return 1001;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // This break only leaves the switch, so a device without a
                                // matching mapped device ends in the default "show editor" result
                                // below.
                                break;
                            }
                    }
                }
            }

            bShowEditor = true;
            return -1;
        }
    }
}
