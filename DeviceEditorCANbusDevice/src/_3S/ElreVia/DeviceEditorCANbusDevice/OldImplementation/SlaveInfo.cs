/*
 * Value type with a slave's vendor, product and revision numbers plus a flag for whether all PDOs
 * are enabled.
 */
using System;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.OldImplementation
{
    /// <summary>
    /// Slave information structure
    /// </summary>
    public struct SlaveInfo
    {
        public UInt32 uiVendorNumber;
        public UInt32 uiProductNumber;
        public UInt32 uiRevisionNumber;
        public bool bAllPDOsEnabled;
    }
}
