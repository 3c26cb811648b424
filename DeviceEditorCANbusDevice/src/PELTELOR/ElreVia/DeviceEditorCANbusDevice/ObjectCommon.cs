namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    /// <summary>
    /// Subindices that every structured CANopen object shares.
    /// </summary>
    public enum ObjectCommon : uint
    {
        /// <summary>Subindex 0 of a record or array: the number of its entries.</summary>
        NUMBER_OF_ENTRIES = 0
    }
}
