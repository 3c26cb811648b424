namespace PELTELOR.ElreVia.EdsFiles
{
    /// <summary>
    /// Access type of an object in a device description, in the order of the device editor's
    /// AccessTypes, which casts it.
    /// </summary>
    public enum AccessType
    {
        ACCESS_RO,
        ACCESS_WO,
        ACCESS_RW,
        ACCESS_RWR,
        ACCESS_RWW,
        ACCESS_CONST
    }
}
