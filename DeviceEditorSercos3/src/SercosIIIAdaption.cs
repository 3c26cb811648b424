namespace PELTELOR.ElreVia.DeviceEditorSercos3
{
    /// <summary>What the Sercos III master of the target supports.</summary>
    internal static class SercosIIIAdaption
    {
        /// <summary>Cross communication (slave to slave process data); the master of this build offers none.</summary>
        internal static bool IsCCSupported
        {
            get { return false; }
        }
    }
}
