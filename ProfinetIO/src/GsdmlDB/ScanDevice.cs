/*
 * Turns scanned PROFINET slaves into PNScanSlave trees by matching their identification data
 * against the device-description database reached through GsdmlData and ScanDAO. Some slaves have
 * no ident number and a specific identDataError. For these, CreateScanDevices first reads an
 * identification record from the device for each known instance number. It waits on a static flag
 * until ReadCallback fills the shared _scanInfo. CreateScanSlave then picks a device description,
 * regroups the identification data per slot with ReorgIdentData, and builds DAP submodules and
 * per-slot modules with their database matches, adding empty entries for physical subslot gaps.
 * Failures fall back to entries that hold only the scan info.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.ProfinetIO.OnlineServices;
using PELTELOR.ElreVia.ProfinetIO.RecordDataEditor;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.ProfinetIO.Scan;
using PELTELOR.ElreVia.Core.AssemblyLoader;
using PELTELOR.ElreVia.ProfinetIO.PNStructures;
using System.Windows.Forms;
using System.Diagnostics;
using PELTELOR.ElreVia.ProfinetIO.Online;
using PELTELOR.ElreVia.DeviceScan;
using PELTELOR.ElreVia.Utilities;

#endregion

namespace PELTELOR.ElreVia.ProfinetIO.GsdmlDB
{
    internal class ScanDevice
    {
        /// <summary>
        /// Produces one PNScanSlave per entry of scannedSlaves, in the same order. On success each
        /// comes from CreateScanSlave; on a per-slave exception it is a bare entry; on an outer
        /// exception the whole list is rebuilt bare.
        /// </summary>
        internal static List<PNScanSlave> CreateScanDevices(List<PNScanInfo> scannedSlaves, ProfinetServices pnServices, IList<IScannedDevice> scannedDevices)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            List<PNScanSlave> scanSlaves = new List<PNScanSlave>();
            try
            {
                GsdmlData gsdmlData = GsdmlData.CreateInstance();
                // The SQLite connection and the ScanDAO stay open for the whole loop and are
                // disposed when it ends, including when an exception leaves the block.
                using (System.Data.SQLite.SQLiteConnection connection = gsdmlData.OpenConnection())
                {
                    using (ScanDAO repos = new ScanDAO(connection))
                    {
                        foreach (PNScanInfo scanInfo in scannedSlaves)
                        {
                            // A failure for one slave is caught here, so the remaining slaves are
                            // still processed.
                            try
                            {
                                if (!scanInfo.hasIdentNr)
                                {
                                    // Only this exact error code triggers the device read. Other
                                    // slaves without an ident number go straight to
                                    // CreateScanSlave, which then fills in nothing beyond
                                    // scanInfo.
                                    if(scanInfo.identDataError == 0x1c010003)
                                    {
                                        List<DevdescEntry> dapDevEntries = repos.FindDevdescs((UInt16)scanInfo.iVendorId, (UInt16)scanInfo.iProductID);

                                        // Collects distinct instance numbers in first-seen order,
                                        // and only from entries whose description exists in the
                                        // repository. For example, entries with instance numbers
                                        // 1, 1, 2 give [1, 2].
                                        List<UInt16> instanceNrs = new List<UInt16>();
                                        foreach(DevdescEntry devEntry  in dapDevEntries)
                                        {
                                            IDeviceIdentification devIdent = APEnvironment.DeviceRepository.CreateDeviceIdentification(81, devEntry.devdescID, devEntry.deviceVersion);
                                            IDeviceDescription devDesc = APEnvironment.DeviceRepository.GetDevice(devIdent);
                                            if(devDesc != null)
                                            {
                                                UInt16 instanceNr = devEntry.instanceNr;
                                                if (!instanceNrs.Contains(instanceNr))
                                                {
                                                    instanceNrs.Add(instanceNr);
                                                }
                                            }
                                        }
                                        // Tries each instance number in turn and stops at the
                                        // first read that yields an ident number.
                                        foreach(UInt16 instanceNr in instanceNrs)
                                        {
                                            RecordDataReadCommand cmd = new RecordDataReadCommand();
                                            cmd.API = 0x00000000;
                                            cmd.Slot = 0;
                                            cmd.Subslot = 0;
                                            cmd.Index = 0xf000;

                                            cmd.DeviceID = (UInt16)scanInfo.iProductID;
                                            cmd.VendorID = (UInt16)scanInfo.iVendorId;
                                            cmd.InstanceID = instanceNr;

                                            RecordDataReadService service = new RecordDataReadService(pnServices);
                                            // The slave address is set on the shared pnServices
                                            // before the read so the request goes to this slave's
                                            // IP address.
                                            uint slaveAddress = Config.IPTool.ConvertIPBytes(scanInfo.IPAddress);
                                            pnServices.SlaveAddress = slaveAddress;

                                            // These statics are the hand-off to ReadCallback. They
                                            // are set before ReadRecordData so the callback sees
                                            // the right target even if it runs before the call
                                            // returns.
                                            _reading = true;
                                            _scanInfo = scanInfo;

                                            service.ReadRecordData(cmd, ReadCallback);
                                            // Window messages are pumped while waiting so the
                                            // callback can run. The loop ends only when
                                            // ReadCallback clears _reading.
                                            while (_reading)
                                            {
                                                Application.DoEvents();
                                            }

                                            // _scanInfo refers to the same object as scanInfo, so
                                            // a successful callback has already set hasIdentNr on
                                            // this slave.
                                            if(_scanInfo.hasIdentNr)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }

                                // A device description can be preselected from scannedDevices: the
                                // first device whose additional parameter looked up with key 10
                                // equals this slave's station name and which has a DevDesc.
                                IDeviceIdentification selected_device = null;
                                if (scannedDevices != null)
                                {
                                    foreach (IScannedDevice scannedDev in scannedDevices)
                                    {
                                        DeviceScanAdditionalParameters parameters = Scan.DevicePNIOScanFactory.FindAdditionalParam(scannedDev.AdditionalParams, 10L);
                                        if (parameters != null && !string.IsNullOrEmpty(parameters.stValue) &&
                                            parameters.stValue.Equals(scanInfo.StationName) && scannedDev.DevDesc != null)
                                        {
                                            selected_device = scannedDev.DevDesc.DeviceIdentification;
                                            break;
                                        }
                                    }
                                }
                                PNScanSlave pnScanSlave = CreateScanSlave(repos, scanInfo, selected_device);
                                scanSlaves.Add(pnScanSlave);
                            }
                            catch (Exception ex)
                            {
                                PNScanSlave pnScanSlave = new PNScanSlave();
                                pnScanSlave.scanInfo = scanInfo;
                                scanSlaves.Add(pnScanSlave);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any results built so far are discarded; every slave gets a bare entry holding
                // only its scan info.
                scanSlaves = new List<PNScanSlave>();
                foreach (PNScanInfo scanInfo in scannedSlaves)
                {
                    PNScanSlave pnScanSlave = new PNScanSlave();
                    pnScanSlave.scanInfo = scanInfo;
                    scanSlaves.Add(pnScanSlave);
                }
            }
            sw.Stop();
            return scanSlaves;
        }

        /// <summary>
        /// Shared between CreateScanDevices and ReadCallback. Because they are static, only one
        /// record read can be waited on at a time.
        /// </summary>
        static bool _reading = false;
        static PELTELOR.ElreVia.ProfinetIO.Online.PNScanInfo _scanInfo = null;

        /// <summary>
        /// Accepts only error-free records longer than 6 bytes and parses them as big-endian
        /// identification data. It stores the parsed data and raw bytes, and takes the module ident
        /// number of the first slot under API 0 as the slave's ident number.
        /// </summary>
        private static void ReadCallback(RecordDataReadResult cmd)
        {
            try
            {
                if (!cmd.error && cmd.recordData != null && cmd.recordData.Bytes.Length > 6)
                {
                    ByteData bidnutrecord = new ByteData(cmd.recordData.Bytes, TargetByteOrder.BigEndian);
                    RealIdentificationData identData = RealIdentificationData.Read(bidnutrecord);
                    if (identData != null)
                    {
                        _scanInfo.IdentData = identData;
                        _scanInfo.identDataBytes = cmd.recordData.Bytes;
                        foreach (RealIdentificationData.APIIdent api in identData.APIs)
                        {
                            if (api.api == 0)
                            {
                                foreach (RealIdentificationData.SlotIdent slot in api.slots)
                                {
                                    _scanInfo.IdentNr = slot.moduleIdentNr;
                                    _scanInfo.hasIdentNr = true;

                                    // This break leaves only the slot loop; the API loop
                                    // continues, so a later API 0 entry would overwrite IdentNr.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
            }
            // Cleared after the try/catch, so a record that fails to parse still ends the wait in
            // CreateScanDevices.
            _reading = false;
        }

        /// <summary>
        /// Builds the tree only when the slave has an ident number and the database finds candidate
        /// descriptions for vendor, product and ident number. Without candidates but with
        /// identification data, only the DAP slot is set; otherwise only scanInfo is filled.
        /// </summary>
        internal static PNScanSlave CreateScanSlave(ScanDAO repos, PNScanInfo scanInfo, IDeviceIdentification selectedDevice)
        {
            PNScanSlave scanSlave = new PNScanSlave();
            scanSlave.scanInfo = scanInfo;

            if (scanInfo.hasIdentNr)
            {
                List<DevdescEntry> dapDevEntries = repos.FindDevdesc((UInt16)scanInfo.iVendorId, (UInt16)scanInfo.iProductID, scanInfo.IdentNr);
                if (dapDevEntries != null && dapDevEntries.Count > 0)
                {
                    DevdescEntry devdesc = dapDevEntries[0];
                    // With several candidates, every candidate's description is offered in
                    // DevDescList. The first candidate stays the default unless selectedDevice
                    // matches another one.
                    if (dapDevEntries.Count > 1)
                    {
                        foreach (DevdescEntry entry in dapDevEntries)
                        {
                            IDeviceIdentification deviceIdent = APEnvironment.DeviceRepository.CreateDeviceIdentification(81, entry.devdescID, entry.deviceVersion);
                            scanInfo.DevDescList.Add(APEnvironment.DeviceRepository.GetDevice(deviceIdent));
                        }
                    }

                    if (selectedDevice != null && dapDevEntries.Count > 1)
                    {
                        foreach (DevdescEntry entry in dapDevEntries)
                        {
                            // A candidate replaces the default only if both its description ID and
                            // its version equal the preselected device's.
                            if (entry.devdescID == selectedDevice.Id && entry.deviceVersion == selectedDevice.Version)
                            {
                                devdesc = entry;
                                break;
                            }
                        }
                    }

                    scanSlave.devdesc = devdesc;

                    IDeviceIdentification deviceIdentification = APEnvironment.DeviceRepository.CreateDeviceIdentification(81, devdesc.devdescID, devdesc.deviceVersion);
                    scanInfo.Devdesc = APEnvironment.DeviceRepository.GetDevice(deviceIdentification);
                    if (scanInfo.Devdesc != null)
                    {
                        scanInfo.moduleDevdescs = ScanResult.FindModules(scanInfo.Devdesc);
                    }

                    if (scanInfo.IdentData != null)
                    {
                        List<SlotIdentEx> listSlots = ReorgIdentData(scanInfo);

                        scanSlave.slotIdent = GetDAPSlot(listSlots);

                        foreach (SlotIdentEx slot in listSlots)
                        {
                            // The DAP slot gets submodules on the slave itself; every other slot
                            // becomes a PNScanModule.
                            if (slot == scanSlave.slotIdent)
                            {
                                // Subslots covered by the DAP's built-in submodules are left out,
                                // so only the remaining scanned subslots get PNScanSubmodule
                                // entries.
                                List<VirtualSubmoduleEntry> dapSubmoduleEntries = repos.FindDapBuiltInSubmodules(devdesc.gsdmlID, devdesc.dapID);
                                List<SubslotIdentEx> subslots = new List<SubslotIdentEx>();
                                foreach (SubslotIdentEx subslotIdent in slot.subslots)
                                {
                                    if (dapSubmoduleEntries.Find(delegate(VirtualSubmoduleEntry s) { return s.subslot == subslotIdent.subslot; }) == null)
                                    {
                                        subslots.Add(subslotIdent);
                                    }
                                }

                                UInt16 lastSubslot = 0;
                                // The delegate passed to GetValues returns its argument plus one,
                                // and the returned values form the list of physical subslot
                                // numbers checked for gaps.
                                List<UInt16> physicalsubslots = new List<UInt16>(scanSlave.devdesc.physicalSubslots.GetValues(delegate(UInt16 v) { return v = (UInt16)(v + 1); }));
                                foreach (SubslotIdentEx subslotIdent in subslots)
                                {
                                    foreach (UInt16 physicalsubslot in physicalsubslots)
                                    {
                                        // Fills gaps with empty subslots. Take physical subslots
                                        // [1, 2, 3, 4] and scanned subslots 1 and 4, with
                                        // lastSubslot starting at 0. Subslot 1 adds no empties and
                                        // sets lastSubslot to 1. Subslot 4 adds empties for 2 and
                                        // 3, then the submodule for 4.
                                        if (physicalsubslot < subslotIdent.subslot && physicalsubslot > lastSubslot)
                                        {
                                            PNScanEmptySubslot subMod = new PNScanEmptySubslot();
                                            subMod.parent = scanSlave;
                                            subMod.subslotIdent = new SubslotIdentEx(physicalsubslot, 0, 0);
                                            scanSlave.submodules.Add(subMod);

                                            lastSubslot = physicalsubslot;
                                        }
                                    }

                                    PNScanSubmodule submodule = new PNScanSubmodule();
                                    submodule.parent = scanSlave;
                                    submodule.subslotIdent = subslotIdent;
                                    scanSlave.submodules.Add(submodule);

                                    List<SubmoduleEntry> submoduleEntries = repos.FindDapSubmodules(devdesc.gsdmlID, devdesc.dapID, subslotIdent.subslot, subslotIdent.submoduleIdentNr);
                                    submodule.matchingSubmodules = submoduleEntries;
                                    lastSubslot = subslotIdent.subslot;
                                }
                            }
                            else
                            {
                                PNScanModule module = new PNScanModule();
                                module.parent = scanSlave;
                                module.slotIdent = slot;
                                scanSlave.modules.Add(module);

                                // Database modules for this slot and module ident number are kept
                                // only if their virtual submodules match the scanned subslots.
                                List<ModuleEntry> allModuleEntries = repos.FindModules(devdesc.gsdmlID, devdesc.dapID, slot.slot, slot.moduleIdentNr);
                                {
                                    List<ModuleEntry> check = new List<ModuleEntry>();
                                    foreach (ModuleEntry moduleEntry in allModuleEntries)
                                    {
                                        if (CheckMatchSubmodules(slot, moduleEntry))
                                        {
                                            check.Add(moduleEntry);
                                        }
                                    }
                                    module.matchingModules = check;

                                    if (check.Count > 0)
                                    {
                                        // Only the first matching module drives the submodule
                                        // layout. With no match, the module is added without
                                        // submodules.
                                        ModuleEntry moduleEntry = check[0];
                                        List<VirtualSubmoduleEntry> moduleSubmoduleEntries = moduleEntry.virtualSubmodules;
                                        List<SubslotIdentEx> subslots = new List<SubslotIdentEx>();
                                        foreach (SubslotIdentEx subslotIdent in slot.subslots)
                                        {
                                            // Subslots covered by the module's virtual submodules
                                            // are excluded here, the same way the DAP's built-in
                                            // submodules are excluded above.
                                            if (moduleSubmoduleEntries.Find(delegate(VirtualSubmoduleEntry s) { return s.subslot == subslotIdent.subslot; }) == null)
                                            {
                                                subslots.Add(subslotIdent);
                                            }
                                        }

                                        UInt16 lastSubslot = 0;
                                        List<UInt16> physicalsubslots = new List<UInt16>(moduleEntry.physicalSubslots.GetValues(delegate(UInt16 v) { return v = (UInt16)(v + 1); }));
                                        foreach (SubslotIdentEx subslotIdent in subslots)
                                        {
                                            foreach (UInt16 physicalsubslot in physicalsubslots)
                                            {
                                                // Same gap filling as for the DAP, but against the
                                                // chosen module's physical subslots.
                                                if (physicalsubslot < subslotIdent.subslot && physicalsubslot > lastSubslot)
                                                {
                                                    PNScanEmptySubslot subMod = new PNScanEmptySubslot();
                                                    subMod.parent = module;
                                                    subMod.subslotIdent = new SubslotIdentEx(physicalsubslot, 0, 0);
                                                    module.submodules.Add(subMod);

                                                    lastSubslot = physicalsubslot;
                                                }
                                            }

                                            PNScanSubmodule submodule = new PNScanSubmodule();
                                            submodule.parent = module;
                                            submodule.subslotIdent = subslotIdent;
                                            module.submodules.Add(submodule);

                                            // Submodule candidates are looked up by the module ID,
                                            // not the DAP ID, for non-DAP slots.
                                            List<SubmoduleEntry> submoduleEntries = repos.FindSubmodules(devdesc.gsdmlID, moduleEntry.moduleID, subslotIdent.subslot, subslotIdent.submoduleIdentNr);
                                            submodule.matchingSubmodules = submoduleEntries;
                                            lastSubslot = subslotIdent.subslot;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (scanInfo.IdentData != null)
                {
                    List<SlotIdentEx> listSlots = ReorgIdentData(scanInfo);
                    scanSlave.slotIdent = GetDAPSlot(listSlots);
                }
            }

            return scanSlave;
        }

        /// <summary>
        /// Returns the first slot, in ascending slot number when the list comes from
        /// ReorgIdentData, that has a subslot under API 0. Otherwise it returns the first slot, or
        /// null for an empty list.
        /// </summary>
        private static SlotIdentEx GetDAPSlot(List<SlotIdentEx> slots)
        {
            foreach (SlotIdentEx slotIdent in slots)
            {
                foreach (SubslotIdentEx subslotIdent in slotIdent.subslots)
                {
                    if (subslotIdent.api == 0)
                    {
                        return slotIdent;
                    }
                }
            }
            if (slots.Count > 0)
            {
                return slots[0];
            }
            return null;
        }

        /// <summary>
        /// Compares the GSDML submodules of a module with the scanned result.
        /// </summary>
        private static bool CheckMatchSubmodules(SlotIdentEx slotIdent, ModuleEntry module)
        {
            // The scanned subslots must be at least as many as the module's virtual submodules.
            // Virtual submodules are compared by position against the scanned subslots in order,
            // and trailing extra scanned subslots are allowed. For example, virtual [(1,A),(2,B)]
            // matches scanned [(1,A),(2,B),(3,C)] but not [(2,B)]. A module with no virtual
            // submodules matches any slot.
            if (slotIdent.subslots.Count >= module.virtualSubmodules.Count)
            {
                int found = 0;
                foreach (VirtualSubmoduleEntry entry in module.virtualSubmodules)
                {
                    if (entry.submoduleIdentNr != slotIdent.subslots[found].submoduleIdentNr || entry.subslot != slotIdent.subslots[found].subslot)
                    {
                        return false;
                    }
                    else
                    {
                        found++;
                        continue;
                    }
                }
                return true;
            }
            return false;
        }

        private static List<SlotIdentEx> ReorgIdentData(PNScanInfo scanInfo)
        {
            // Merges slots from all APIs by slot number, so a slot reported under two APIs becomes
            // one entry whose subslots carry their own API number.
            SortedDictionary<UInt16, SlotIdentEx> allslots = new SortedDictionary<UInt16, SlotIdentEx>();
            foreach (RealIdentificationData.APIIdent api in scanInfo.IdentData.APIs)
            {
                foreach (RealIdentificationData.SlotIdent slot in api.slots)
                {
                    SlotIdentEx s = null;
                    if (!allslots.TryGetValue(slot.slot, out s))
                    {
                        s = new SlotIdentEx(slot.slot, slot.moduleIdentNr);
                        allslots[slot.slot] = s;
                    }
                    foreach (RealIdentificationData.SubslotIdent subslot in slot.subslots)
                    {
                        s.subslots.Add(new SubslotIdentEx(subslot.subslot, subslot.submoduleIdentNr, api.api));
                    }
                    // Re-sorted after each API's subslots are appended, so the subslots stay
                    // ordered by CompareSubslot however the APIs interleave.
                    s.subslots.Sort(SubslotIdentEx.CompareSubslot);
                }
            }
            // The SortedDictionary yields slots in ascending slot number.
            return new List<SlotIdentEx>(allslots.Values);
        }
    }
}
