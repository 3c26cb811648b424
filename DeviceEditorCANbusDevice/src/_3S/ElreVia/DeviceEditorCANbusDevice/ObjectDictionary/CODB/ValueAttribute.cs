namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.CODB
{
    /// <summary>
    /// Enumeration of the different value attributes
    /// </summary>
    public enum ValueAttribute : int
    {
        /// <summary>
        /// MANDATORY is 0, so an unset ValueAttribute defaults to mandatory.
        /// </summary>
        MANDATORY = 0,
        OPTIONAL = 1,
        LIMITED = 2,
        EMPTY = 3,

        /// <summary>
        /// No attribute given (the database reader gives OPTIONAL for an empty one)
        /// </summary>
        NOTDEFINED = 4
    }
}
