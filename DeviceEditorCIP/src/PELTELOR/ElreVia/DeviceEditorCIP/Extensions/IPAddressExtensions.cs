using System.Net;

namespace PELTELOR.ElreVia.DeviceEditorCIP.Extensions
{
    /// <summary>Comparing IPv4 addresses under a subnet mask.</summary>
    public static class IPAddressExtensions
    {
        /// <summary>Whether both addresses have the same network part under the mask.</summary>
        public static bool IsInSameSubnet(this IPAddress address, IPAddress other, IPAddress subnetMask)
        {
            byte[] a = address.GetAddressBytes();
            byte[] b = other.GetAddressBytes();
            byte[] mask = subnetMask.GetAddressBytes();
            if (a.Length != b.Length || a.Length != mask.Length)
                return false;
            for (int i = 0; i < a.Length; i++)
            {
                if ((a[i] & mask[i]) != (b[i] & mask[i]))
                    return false;
            }
            return true;
        }
    }
}
