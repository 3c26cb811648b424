/*
 * Builds submodule objects from GSDML description items, with one constructor for each kind: a
 * virtual submodule, a port submodule, or an interface submodule of a device access point. Each
 * constructor keeps the item it came from and reads the ident number. The virtual form also
 * derives an I/O direction bit mask, the IOPS and IOCS lengths, PROFIsafe support and the API.
 */
using PELTELOR.ElreVia.ProfinetIO.Data;
using PELTELOR.ElreVia.ProfinetIO.GSDML;
using PELTELOR.ElreVia.ProfinetIO.Import;

namespace PELTELOR.ElreVia.ProfinetIO.RecordDataEditor
{
    /// <summary>
    /// A submodule as described in the device description file.
    /// </summary>
    internal class GsdSubmodule : Submodule
    {
        public SubmoduleItemBaseT submoduleItem;
        public PortSubmoduleItemBaseT portSubmoduleItem;
        public InterfaceSubmoduleItemT interfaceSubmoduleItem;
        internal DeviceAccessPointItemT dapItem;
        public bool PROFIsafeSupported;
        public GsdFRecordData fRecordData;
        /// <summary>
        /// This is a bit mask: 1 is set when input data items exist and 2 when output data items
        /// exist, so a submodule with both gets 3.
        /// </summary>
        public uint submoduleprop;
        /// <summary>
        /// The default of 1 stays when the description has no IOData block; otherwise the
        /// virtual-submodule constructor overwrites both lengths.
        /// </summary>
        public uint uiIOPS = 1;
        public uint uiIOCS = 1;

        internal GsdSubmodule(SubmoduleItemBaseT virtualSubmodule)
        {
            submoduleItem = virtualSubmodule;
            identNr = Primitives.ReadIdentNr(virtualSubmodule.SubmoduleIdentNumber);

            if (virtualSubmodule.IOData != null && virtualSubmodule.IOData.Input != null && virtualSubmodule.IOData.Input.DataItem != null)
                submoduleprop |= 1;

            if (virtualSubmodule.IOData != null && virtualSubmodule.IOData.Output != null && virtualSubmodule.IOData.Output.DataItem != null)
                submoduleprop |= 2;

            if (virtualSubmodule.IOData != null)
            {
                uiIOPS = virtualSubmodule.IOData.IOPS_Length;
                uiIOCS = virtualSubmodule.IOData.IOCS_Length;
            }

            PROFIsafeSupported = virtualSubmodule.PROFIsafeSupported;
            api = virtualSubmodule.API;
        }

        internal GsdSubmodule(PortSubmoduleItemBaseT portSubmoduleItem)
        {
            this.portSubmoduleItem = portSubmoduleItem;
            identNr = Primitives.ReadIdentNr(portSubmoduleItem.SubmoduleIdentNumber);
        }

        internal GsdSubmodule(DeviceAccessPointItemT dapItem, InterfaceSubmoduleItemT interfaceSubmoduleItem)
        {
            this.dapItem = dapItem;
            this.interfaceSubmoduleItem = interfaceSubmoduleItem;
            // Among these constructors, only this one sets subslotNumber.
            subslotNumber = interfaceSubmoduleItem.SubslotNumber;
            identNr = Primitives.ReadIdentNr(interfaceSubmoduleItem.SubmoduleIdentNumber);
        }
    }
}
