/*
 * Migrates Modbus serial slave child connectors whose configuration version crosses
 * ConfigVersionIoChannelIntroduced during a device update. StartUpdateParameters records the
 * version before the update, and EndUpdateParameters compares it with the version after. A
 * crossing connector is queued, and the class subscribes once to DeviceUpdated. When that event
 * arrives for the device, the old one-parameter-per-register channels are read, removed and
 * rebuilt as array parameters 1000 and 2000 that keep their mappings and descriptions.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceEditorModbusSerialSlave.EditorPages;

namespace PELTELOR.ElreVia.DeviceEditorModbusSerialSlave
{
    /// <summary>
    /// determines configuration version to ensure that channels are updated correctly
    /// when updating from version which doesn't know channel I/O yet
    /// </summary>
    [TypeGuid("{822E7FD6-1932-4B33-8BA9-8EB4E79EAA23}")]
    class ModbusSerialDeviceUpdate : IUpdateDeviceParametersFactory
    {
        private const uint ConfigVersionIoChannelIntroduced = 0x03050100;

        /// <summary>
        /// Shared between calls, so StartUpdateParameters must run for a connector before its
        /// EndUpdateParameters, with no other connector's Start in between.
        /// </summary>
        uint configVersion;

        public bool GetMatch(IDeviceObject deviceObject, IConnector con)
        {
            return con.ModuleType == ModbusSerialSlaveEditorFactory.MODULE_TYPE &&
                con.ConnectorRole == ConnectorRole.Child;
        }

        public void StartUpdateParameters(IDeviceObject deviceObject, IConnector con)
        {
            configVersion = ModbusSerialSlaveModel.GetConfigVersion(con);
        }

        List<PendingConnectorUpdate> pendingUpdates = new List<PendingConnectorUpdate>();

        private class PendingConnectorUpdate
        {
            internal int projectHandle;
            internal Guid objectGuid;
            internal int connectorID;
            
            internal bool updateChannelIO;

            /// <summary>
            /// Matches by project and object only, so one DeviceUpdated event handles every queued
            /// connector of that device; PerformPendingUpdate then selects the connector by
            /// connectorID.
            /// </summary>
            internal bool Match(PendingConnectorUpdate other)
            {
                return projectHandle == other.projectHandle && objectGuid == other.objectGuid;
            }
        };

        public void EndUpdateParameters(IDeviceObject deviceObject, IConnector con)
        {
            PendingConnectorUpdate pendingUpdate = new PendingConnectorUpdate();
            pendingUpdate.objectGuid = deviceObject.MetaObject.ObjectGuid;
            pendingUpdate.projectHandle = deviceObject.MetaObject.ProjectHandle;
            pendingUpdate.connectorID = con.ConnectorId;
            
            // Queues work only when the version rises from below the threshold to at or above it;
            // connectors that start at or above it, or stay below it, queue nothing.
            if (configVersion < ConfigVersionIoChannelIntroduced &&
                ModbusSerialSlaveModel.GetConfigVersion(con) >= ConfigVersionIoChannelIntroduced)
            {
                pendingUpdate.updateChannelIO = true;
                pendingUpdates.Add(pendingUpdate);

                if (!_attachedToDeviceMgr)
                {
                    APEnvironment.DeviceMgr.DeviceUpdated += new DeviceEventHandler(OnDeviceUpdated);
                    _attachedToDeviceMgr = true;
                }
            }
        }

        public bool MergeParameter(IParameterSet paramset, IParameter oldparam, IParameter newparam)
        {
            return true;
        }

        public bool AddParameter(IParameterSet paramset, IParameter newparam)
        {
            return true;
        }

        bool _attachedToDeviceMgr;

        private void OnDeviceUpdated(object sender, DeviceEventArgs e)
        {
            PendingConnectorUpdate match = new PendingConnectorUpdate();
            match.projectHandle = e.ProjectHandle;
            match.objectGuid = e.ObjectGuid;

            // FindAll returns a separate list, so removing entries from pendingUpdates inside the
            // loop is allowed; each entry is removed whether or not its update succeeded.
            List<PendingConnectorUpdate> updateList = pendingUpdates.FindAll(match.Match);
            foreach (PendingConnectorUpdate update in updateList)
            {
                try
                {
                    PerformPendingUpdate(update);
                }
                catch (Exception)
                {
                    APEnvironment.MessageService.Error("Failed to perform update of Modbus Device !", "ModbusDevice.ErrorUpdate");
                }

                pendingUpdates.Remove(update);
            }
        }



        private void PerformPendingUpdate(PendingConnectorUpdate update)
        {
            IMetaObject o = null;
            bool bModified = false;
            // The finally block returns the object through SetObject whenever it was obtained for
            // modification, even if the update threw; bModified records whether a connector with
            // the queued ID was found.
            try
            {
                o = APEnvironment.ObjectMgr.GetObjectToModify(update.projectHandle, update.objectGuid);
                if (o != null && o.IsToModify)
                {
                    foreach (IConnector con in (o.Object as IDeviceObject).Connectors)
                    {
                        if (con.ConnectorId == update.connectorID)
                        {
                            if (update.updateChannelIO)
                            {
                                UpdateChannelIO(con);
                            }
                            bModified = true;
                        }
                    }
                }
            }
            finally
            {
                if(o != null && o.IsToModify)
                    APEnvironment.ObjectMgr.SetObject(o, bModified, null);
            }
        }

        private void UpdateChannelIO(IConnector con)
        {
            ModbusSerialSlaveModel configData = new ModbusSerialSlaveModel();
            configData.LoadData(con);
            
            IParameterSet2 ioPSet = con.HostParameterSet as IParameterSet2;
            // Order matters: GetRegisterMapping removes the old register parameters starting at
            // 1000 and 2000 before the new arrays are added under those IDs. Inputs are always
            // recreated as one-directional.
            RegisterIOMapping inputParam = GetRegisterMapping(con, 1000, configData.InputAssemblySize);

            IOParameterUtil2.ApplyMapping(IOParameterUtil2.CreateInputParameter(configData.InputAssemblySize, ioPSet, false),
                ioPSet, inputParam);

            RegisterIOMapping outputParam = GetRegisterMapping(con, 2000, configData.OutputAssemblySize);
            IOParameterUtil2.ApplyMapping(IOParameterUtil2.CreateOutputParameter(configData.OutputAssemblySize, ioPSet),
                ioPSet, outputParam);
        }
        
            
        

        /// <summary>
        /// Reads the old layout, in which each register was its own parameter at start + i with 16
        /// bit sub-elements. With length 3 from start 1000, it reads parameters 1000, 1001 and 1002
        /// and removes each one found. Missing ones leave null entries, which ApplyMapping skips.
        /// Because mapping and desc stay null, the new array keeps its own top-level mapping.
        /// </summary>
        private RegisterIOMapping GetRegisterMapping(IConnector con, Int32 start, Int32 length)
        {
            // IO Mapping
            RegisterIOMapping mapping = new RegisterIOMapping();

            mapping.registerCount = length;
            mapping.registerMapping = new IIoMapping[mapping.registerCount];
            mapping.bitMapping = new IIoMapping[mapping.registerCount, 16];
            mapping.registerDesc = new string[mapping.registerCount];
            mapping.bitDesc = new string[mapping.registerCount, 16];


            for (Int32 iLoop = 0; iLoop < mapping.registerCount; iLoop++)
            {
                IParameter mappingParameter = con.HostParameterSet.GetParameter(start + iLoop);
                if (mappingParameter != null)
                {
                    mapping.registerMapping[iLoop] = mappingParameter.IoMapping;
                    mapping.registerDesc[iLoop] = mappingParameter.Description;
                    for (Int32 iLoopBit = 0; iLoopBit < 16; iLoopBit++)
                    {
                        mapping.bitMapping[iLoop, iLoopBit] = mappingParameter.SubElements[iLoopBit].IoMapping;
                        mapping.bitDesc[iLoop, iLoopBit] = mappingParameter.SubElements[iLoopBit].Description;
                    }

                    // remove paramater
                    con.HostParameterSet.RemoveParameter(start + iLoop);
                }
            }

            return mapping;
        }
    }
}
