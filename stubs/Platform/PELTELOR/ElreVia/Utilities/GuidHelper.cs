// Stand-in for the IDE platform: name-based GUIDs (RFC 4122, versions 3 and 5): the same namespace,
// object and name always give the same GUID.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace PELTELOR.ElreVia.Utilities
{
    public static class GuidHelper
    {
        public enum UUIDVersion
        {
            NameBasedMD5 = 3,
            NameBasedSHA1 = 5
        }

        public static Guid CreateNameBasedGuid(Guid namespaceGuid, Guid objectGuid, string stName, UUIDVersion version)
        {
            byte[] name = NetworkOrder(objectGuid.ToByteArray()).Concat(Encoding.UTF8.GetBytes(stName)).ToArray();
            byte[] input = NetworkOrder(namespaceGuid.ToByteArray()).Concat(name).ToArray();
            byte[] hash;
            using (HashAlgorithm algorithm = version == UUIDVersion.NameBasedMD5 ? (HashAlgorithm)MD5.Create() : SHA1.Create())
                hash = algorithm.ComputeHash(input);
            byte[] result = hash.Take(16).ToArray();
            result[6] = (byte)((result[6] & 0x0F) | ((int)version << 4));
            result[8] = (byte)((result[8] & 0x3F) | 0x80);
            return new Guid(NetworkOrder(result));
        }

        /// <summary>Swaps the first three fields between the byte order of Guid and that of RFC 4122 (both ways).</summary>
        private static byte[] NetworkOrder(byte[] bytes)
        {
            byte[] b = (byte[])bytes.Clone();
            Array.Reverse(b, 0, 4);
            Array.Reverse(b, 4, 2);
            Array.Reverse(b, 6, 2);
            return b;
        }
    }
}
