/*
 * Decides whether an "add device" command is shown and enabled for the object selected in the
 * navigator, and opens GMAppendDeviceForm when it runs. IsVisible climbs the selection's parent
 * chain through SystemInstances.ObjectMgr, looking for an ancestor identified as Save55, and
 * otherwise matches the device against the enableDevices list. Enabled climbs the chain on its
 * own, combines IsVisible(false) with a limit check on the first deciding ancestor, and so depends
 * on IsVisible. ExecuteBatch picks Select mode, seeded with the child names from
 * GenerateEtherCATInstanceName, for EtherCAT or PLC device selections, and Append mode for any
 * other selection.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.DeviceObject;
using Lorvolin.GMProgrammer.GMCommon;
using Lorvolin.GMProgrammer.GMCommon.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Lorvolin.GMProgrammer.GMObjectManagement
{
    [TypeGuid("{9BC40226-8B83-41A6-BA95-A62D780AF392}")]
    public class GMAppendDeviceCommand : CustomCommandBase, IStandardCommand
    {
        /// <summary>
        /// Allow list of device identifications, given as type, id and version. IsVisible compares
        /// only Type and Id (ignoring case) and never reads the version.
        /// </summary>
        List<DeviceIdentification> enableDevices = new List<DeviceIdentification>
        {
           new DeviceIdentification(4102, "16A9 0001", "1.0.0.0"),
           new DeviceIdentification(4102, "16A9 0002", "1.0.0.0"),

           new DeviceIdentification(1248, "FFFF 0001", "3.5.5.0"), //Slave Device with EtherCAT
           new DeviceIdentification(110, "0000 0002", "3.5.15.0"), //CX

           new DeviceIdentification(88, "0000 0003", "3.5.15.0"),//GM1_A25_XS_DC_XXX
           new DeviceIdentification(100, "0000 100B", "3.5.15.20"),
           new DeviceIdentification(100, "16A9 100B", "3.5.15.20"),
           new DeviceIdentification(120, "0000 1016", "3.5.15.20"),
           new DeviceIdentification(120, "16A9 1016", "3.5.15.20"),
                   
           new DeviceIdentification(92, "0000 0001", "3.5.15.0"),  // TXM1_18ML__DXXn
           new DeviceIdentification(90, "0000 0002", "3.5.15.0"),  // TXM1_3L_DC15_DXX
           new DeviceIdentification(4097, "0000 0002", "3.5.15.40"), // TXM1_1_2A_16V_SX
           new DeviceIdentification(64, "0000 1002", "3.5.15.30")

        };

        public string Name => Resources.COMMAND_NAME_ADD_DEVICE + "...";

        /// <summary>
        /// Fills the COMMAND_DESCRIPTION resource format with the command name.
        /// </summary>
        public string Description => string.Format(Resources.COMMAND_DESCRIPTION, Resources.COMMAND_NAME_ADD_DEVICE);

        public string ToolTipText => Resources.COMMAND_NAME_ADD_DEVICE;

        public override bool Enabled
        {
            get
            {
                // Only ancestors are tested inside the loop, since each pass fetches the parent
                // before checking it; the selection itself is judged only by the fallback at the
                // end.
                IMetaObject mo = GetSelectedObject(true);
                var orginalmo = mo;
                while (mo != null && mo.ParentObjectGuid != default(Guid))
                {
                    // The walk ends at the root (empty parent guid) or when a lookup returns null,
                    // which the loop condition catches.
                    mo = SystemInstances.ObjectMgr.GetObjectToRead(mo.ProjectHandle, mo.ParentObjectGuid);
                    // The first ancestor that is the PLC device or a Save55 device decides the
                    // result, and the limit check is made on that ancestor, not on the selection.
                    if (GMObjectsHelper.CheckDefaultObject(mo, SpecifiedObject.PLCDevice))
                    {
                        return IsVisible(false) && !GMObjectsHelper.IsLimitDevice(mo);
                    }
                    else if (GMObjectsHelper.CheckDeviceIdentification(mo, DeviceIdentifire.Save55))
                    {
                        return IsVisible(false) && !GMObjectsHelper.IsLimitDevice(mo);
                    }
                }
                // With no such ancestor, or no selection at all, the limit check is made on the
                // selection itself.
                return IsVisible(false) && !GMObjectsHelper.IsLimitDevice(orginalmo);
            }
        }

        public override bool IsVisible(bool bContextMenu)
        {
            // Outside the navigator the base class rule applies unchanged.
            if (GMCommonUtil.IsNavigatorFocused())
            {
                // Adding devices is never offered while online.
                if (GMCommonUtil.IsOnLine())
                {
                    return false;
                }

                IMetaObject selectedMO = GetSelectedObject(true);
                if (selectedMO?.Object is IDeviceObject device)
                {
                    var parent = selectedMO;
                    // If any ancestor is a Save55 device, the device's own insert interfaces
                    // decide the result and the allow list is skipped.
                    while (parent.ParentObjectGuid != default(Guid))
                    {
                        parent = SystemInstances.ObjectMgr.GetObjectToRead(parent.ProjectHandle, parent.ParentObjectGuid);
                        if (GMObjectsHelper.CheckDeviceIdentification(parent, DeviceIdentifire.Save55))
                        {
                            // The current child count is passed as the insert position, so a
                            // device with 3 children is asked about slot 3.
                            var result = device.GetPossibleInterfacesForInsert(selectedMO.SubObjectGuids.Length);
                            if (result != null)
                            {
                                return result.Length != 0;
                            }
                            else
                            {
                                // A null result, unlike an empty array, falls back to the EtherCAT
                                // rule, but only when CheckDeviceVersion accepts 1.4.1.0.
                                if (GMCommonUtil.CheckDeviceVersion(new Version(1, 4, 1, 0)))
                                {
                                    return GMObjectsHelper.EnableEtherCatDeviceCommand(selectedMO);
                                }
                                return false;
                            }
                        }
                    }

                    // Type must match an entry. A normal device also needs a matching Id. A
                    // multi-link device matches on Type alone if it is named "Device" or contains
                    // "LANPort" followed by digits. The regex is unanchored, so "LANPort2" and
                    // "XLANPort10" both pass.
                    return enableDevices.Exists(d => d.Type == device.DeviceIdentification.Type
                        && ((d.Id.Equals(device.DeviceIdentification.Id, StringComparison.OrdinalIgnoreCase) && !GMObjectsHelper.CheckDefaultObject(device.MetaObject, SpecifiedObject.Generic_MultiLinkDevice))
                            || (GMObjectsHelper.CheckDefaultObject(device.MetaObject, SpecifiedObject.Generic_MultiLinkDevice)
                            && (device.MetaObject.Name == "Device" || Regex.IsMatch(device.MetaObject.Name, "LANPort([0-9]+)")))));
                }
                else if (GMObjectsHelper.DeviceType == SpecifiedDeviceType.DevicePlusPLC)
                {
                    // In DevicePlusPLC mode only an explicit connector selection can show the
                    // command. Its decision is made by the EtherCAT master object.
                    var explicitConnector = selectedMO?.Object as IExplicitConnector;
                    if (explicitConnector != null)
                    {
                        var ethercatMetaObj = GMObjectsHelper.GetMetaObject(SpecifiedObject.EtherCAT);
                        var targetObj = selectedMO;
                        var PLCLogicMo = GMObjectsHelper.GetMetaObject(SpecifiedObject.PLCDevice);
                        // If any object on the selection's chain has the PLC device as its parent,
                        // the command is shown at once.
                        while (targetObj != null && targetObj.ParentObjectGuid != default(Guid))
                        {
                            if (targetObj.ParentObjectGuid == PLCLogicMo.ObjectGuid)
                            {
                                return true;
                            }
                            targetObj = SystemInstances.ObjectMgr.GetObjectToRead(targetObj.ProjectHandle, targetObj.ParentObjectGuid);
                        }
                        // Otherwise the EtherCAT master goes through the same Save55 and
                        // allow-list tests as a selected device. The insert position is still
                        // taken from the selection's child count.
                        var ecatmaster = ethercatMetaObj?.Object as IDeviceObject;
                        if (ecatmaster != null)
                        {
                            var parent = ethercatMetaObj;
                            while (parent.ParentObjectGuid != default(Guid))
                            {
                                parent = SystemInstances.ObjectMgr.GetObjectToRead(parent.ProjectHandle, parent.ParentObjectGuid);
                                if (GMObjectsHelper.CheckDeviceIdentification(parent, DeviceIdentifire.Save55))
                                {
                                    var result = ecatmaster.GetPossibleInterfacesForInsert(selectedMO.SubObjectGuids.Length);
                                    if (result != null)
                                    {
                                        return result.Length != 0;
                                    }
                                    else
                                    {
                                        if (GMCommonUtil.CheckDeviceVersion(new Version(1, 4, 1, 0)))
                                        {
                                            return GMObjectsHelper.EnableEtherCatDeviceCommand(selectedMO);
                                        }
                                        return false;
                                    }
                                }
                            }

                            return enableDevices.Exists(d => d.Type == ecatmaster.DeviceIdentification.Type
                            && ((d.Id.Equals(ecatmaster.DeviceIdentification.Id, StringComparison.OrdinalIgnoreCase) && !GMObjectsHelper.CheckDefaultObject(ecatmaster.MetaObject, SpecifiedObject.Generic_MultiLinkDevice))
                            || (GMObjectsHelper.CheckDefaultObject(ecatmaster.MetaObject, SpecifiedObject.Generic_MultiLinkDevice)
                            && (ecatmaster.MetaObject.Name == "Device" || Regex.IsMatch(ecatmaster.MetaObject.Name, "LANPort([0-9]+)")))));
                        }
                        else
                            return false;
                    }
                    else
                    {
                        // A selection that is neither a device nor an explicit connector hides the
                        // command.
                        return false;
                    }
                }
                return false;
            }
            else
            {
                // Context-menu and other non-navigator cases use the base rule.
                return base.IsVisible(bContextMenu);
            }
        }

        /// <summary>
        /// The arguments are not read. A null selection opens no dialog.
        /// </summary>
        public override void ExecuteBatch(string[] arguments)
        {
            var selectedMO = GetSelectedObject(true);
            var deviceFlag = GMObjectsHelper.DeviceType == SpecifiedDeviceType.DevicePlusPLC;
            // An EtherCAT selection, or the PLC device in DevicePlusPLC mode, opens the form in
            // Select mode. The names already in use are passed along.
            if (GMObjectsHelper.CheckDeviceIdentification(selectedMO, SpecifiedObject.EtherCAT)
                || (deviceFlag && GMObjectsHelper.CheckDeviceIdentification(selectedMO, SpecifiedObject.PLCDevice)))
            {
                var appendDeviceForm = new GMAppendDeviceForm(selectedMO, FunctionMode.Select)
                {
                    WorkingNames = GenerateEtherCATInstanceName()
                };
                // Shown modally and owned by the main frame form, so the command returns only
                // after the dialog closes.
                appendDeviceForm.ShowDialog(SystemInstances.FrameForm);
            }
            else if (selectedMO != null)
            {
                var appendDeviceForm = new GMAppendDeviceForm(selectedMO, FunctionMode.Append);
                appendDeviceForm.ShowDialog(SystemInstances.FrameForm);
            }
        }

        /// <summary>
        /// Gathers the names of the direct children of the EtherCAT object and then of the PLC
        /// device object in the primary project. Duplicates are kept. The list is empty if there is
        /// no primary project or neither object exists.
        /// </summary>
        public List<string> GenerateEtherCATInstanceName()
        {
            var EtherCATInstanceNames = new List<string>();
            // Starts empty and is replaced by each parent's child guids in turn.
            var subGuids = new Guid[] { };
            IMetaObject metaObject = null;
            var project = SystemInstances.Engine.Projects.PrimaryProject;
            if (project != null)
            {
                var allNetGM1MetaObj = GMObjectsHelper.GetMetaObject(project.Handle, SpecifiedObject.EtherCAT);
                if (allNetGM1MetaObj != null)
                {
                    subGuids = allNetGM1MetaObj.SubObjectGuids;
                    foreach (var guid in subGuids)
                    {
                        // Each child guid is resolved to its meta object so its display name can
                        // be added.
                        metaObject = GMObjectsHelper.GetMetaObject(project.Handle, guid);
                        EtherCATInstanceNames.Add(metaObject.Name);
                    }
                }

                // PLC device children are appended after the EtherCAT children, so the order
                // follows this sequence.
                var allNetGM6MetaObj = GMObjectsHelper.GetMetaObject(project.Handle, SpecifiedObject.PLCDevice);
                if (allNetGM6MetaObj != null)
                {
                    subGuids = allNetGM6MetaObj.SubObjectGuids;
                    foreach (var guid in subGuids)
                    {
                        metaObject = GMObjectsHelper.GetMetaObject(project.Handle, guid);
                        EtherCATInstanceNames.Add(metaObject.Name);
                    }
                }


            }

            return EtherCATInstanceNames;
        }
    }
}
