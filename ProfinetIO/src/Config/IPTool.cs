namespace PELTELOR.ElreVia.ProfinetIO.Config
{
    internal static class IPTool
    {
        /// <summary>An IP address or mask as a number, its first byte the highest (192.168.0.1: 0xC0A80001).</summary>
        internal static uint ConvertIPBytes(byte[] address)
        {
            return (uint)address[0] << 24 | (uint)address[1] << 16 | (uint)address[2] << 8 | address[3];
        }
    }
}
