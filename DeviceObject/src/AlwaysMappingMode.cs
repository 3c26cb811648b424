namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// When an always-on I/O mapping is updated.
    /// </summary>
    public enum AlwaysMappingMode
    {
        OnlyIfUnused,
        AlwaysInBusCycle
    }
}
