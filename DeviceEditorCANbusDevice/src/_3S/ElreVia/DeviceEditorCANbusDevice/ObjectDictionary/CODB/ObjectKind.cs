namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.CODB
{
    /// <summary>
    /// Enumeration of the different object kinds
    /// </summary>
    public enum ObjectKind : int
    {
        /// <summary>
        /// MANDATORY is 0, so an unset ObjectKind defaults to mandatory.
        /// </summary>
        MANDATORY = 0,
        OPTIONAL  = 1,
        CONDITIONAL = 2
    }
}
