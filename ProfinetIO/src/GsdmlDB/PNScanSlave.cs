/*
 * Builds the tree of a device found by a network scan. A slave holds its modules and its DAP
 * submodules, a module holds its submodules, and each node keeps the slot or subslot identity read
 * from the device. Every node implements IPNScanDevice, whose three getters return the slave,
 * module or submodule at or above that node, or null for a level it does not have. Empty slots and
 * subslots are the module and submodule classes with Type set to EmptySlot, so code branches on
 * Type rather than on the class.
 */
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ProfinetIO.GsdmlDB
{
    /// <summary>
    /// Root of a scanned device's tree; its DAP submodules go in submodules and all other slots in
    /// modules.
    /// </summary>
    internal class PNScanSlave : IPNScanDevice
    {
        internal PELTELOR.ElreVia.ProfinetIO.Online.PNScanInfo scanInfo = null;
        internal SlotIdentEx slotIdent = null;
        internal DevdescEntry devdesc = null;
        #region IDevice Member
        /// <summary>
        /// Constant: a slave's type is not set anywhere, unlike the types of module and submodule
        /// nodes.
        /// </summary>
        public ScanDeviceType Type { get { return ScanDeviceType.Slave; } }
        #endregion
        #region IPNScanDevice Member
        public PNScanSlave GetSlave()
        {
            return this;
        }
        public PNScanModule GetModule()
        {
            return null;
        }
        public PNScanSubmodule GetSubmodule()
        {
            return null;
        }
        #endregion
        internal List<PNScanModule> modules = new List<PNScanModule>();
        internal List<PNScanSubmodule> submodules = new List<PNScanSubmodule>();
    }

    internal class PNScanModule : IPNScanDevice
    {
        internal PNScanSlave parent = null;
        internal SlotIdentEx slotIdent = null;
        internal List<ModuleEntry> matchingModules = new List<ModuleEntry>();
        internal List<PNScanSubmodule> submodules = new List<PNScanSubmodule>();

        internal PNScanModule()
        {
            // Set here and then overwritten by derived constructors, which run after this one.
            Type = ScanDeviceType.Module;
        }
        #region IDevice Member
        public ScanDeviceType Type
        {
            get;
            protected set;
        }
        #endregion

        #region IPNScanDevice Member

        public PNScanSlave GetSlave()
        {
            return parent;
        }
        public PNScanModule GetModule()
        {
            return this;
        }
        public PNScanSubmodule GetSubmodule()
        {
            return null;
        }
        #endregion
    }

    internal class PNScanEmptySlot : PNScanModule
    {
        internal PNScanEmptySlot()
        {
            Type = ScanDeviceType.EmptySlot;
        }
    }

    /// <summary>
    /// parent is either a PNScanSlave or a PNScanModule, and GetSlave and GetModule branch on its
    /// Type.
    /// </summary>
    internal class PNScanSubmodule : IPNScanDevice
    {
        internal IPNScanDevice parent = null;
        internal SubslotIdentEx subslotIdent = null;
        internal List<SubmoduleEntry> matchingSubmodules = new List<SubmoduleEntry>();

        internal PNScanSubmodule()
        {
            Type = ScanDeviceType.Submodule;
        }
        #region IDevice Member
        public ScanDeviceType Type { get; protected set; }
        #endregion
        #region IPNScanDevice Member
        public PNScanSlave GetSlave()
        {
            // Only Module and Slave parents are recognised; a parent of any other Type gives null
            // here and in GetModule.
            if (parent.Type == ScanDeviceType.Module)
            {
                // Goes through the module to its slave, so a submodule of a module reaches the
                // root in two steps.
                return GetModule().parent;
            }
            else if (parent.Type == ScanDeviceType.Slave)
            {
                return parent as PNScanSlave;
            }
            return null;
        }
        public PNScanModule GetModule()
        {
            if (parent.Type == ScanDeviceType.Module)
            {
                return parent as PNScanModule;
            }
            return null;
        }
        public PNScanSubmodule GetSubmodule()
        {
            return this;
        }
        #endregion
    }

    internal class PNScanEmptySubslot : PNScanSubmodule
    {
        internal PNScanEmptySubslot()
        {
            Type = ScanDeviceType.EmptySlot;
        }
    }

    /// <summary>
    /// Slot number and module ident number of one slot, with the list of its subslots.
    /// </summary>
    internal class SlotIdentEx
    {
        internal UInt16 slot = 0;
        internal UInt32 moduleIdentNr = 0;
        internal List<SubslotIdentEx> subslots = new List<SubslotIdentEx>();

        internal SlotIdentEx(UInt16 slot, UInt32 moduleIdentNr)
        {
            this.slot = slot;
            this.moduleIdentNr = moduleIdentNr;
        }
    }

    internal class SubslotIdentEx
    {
        internal UInt16 subslot = 0;
        internal UInt32 submoduleIdentNr = 0;
        internal UInt32 api = 0;
        internal SubslotIdentEx(UInt16 subslot, UInt32 submoduleIdentNr, UInt32 api)
        {
            this.subslot = subslot;
            this.submoduleIdentNr = submoduleIdentNr;
            this.api = api;
        }

        /// <summary>
        /// Orders by subslot number only, ascending, in the form that List.Sort takes; API and
        /// ident number are ignored. For example, subslots 0x8001 and 1 sort as 1, then 0x8001.
        /// </summary>
        internal static int CompareSubslot(SubslotIdentEx s1, SubslotIdentEx s2)
        {
            return s1.subslot.CompareTo(s2.subslot);
        }
    }
}
