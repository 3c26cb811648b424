namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>The address of a device whose active path is not resolved (no controller is behind it yet).</summary>
    public static class AddressMode
    {
        public const string UNRESOLVED_ADDRESS = "<unresolved>";
    }
}
