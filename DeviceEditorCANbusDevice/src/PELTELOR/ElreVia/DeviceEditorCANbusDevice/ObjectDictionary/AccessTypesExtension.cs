using System;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    /// <summary>
    /// The access types of CANopen objects in their EDS form ("ro", "wo", "rw", "rwr", "rww",
    /// "const"), and which of them the bus may read or write.
    /// </summary>
    public static class AccessTypesExtension
    {
        private static readonly string[] s_astEDS = { "ro", "wo", "rw", "rwr", "rww", "const" };

        public static string GetEDSString(this AccessTypes access)
        {
            int n = (int)access;
            return n >= 0 && n < s_astEDS.Length ? s_astEDS[n] : string.Empty;
        }

        /// <summary>
        /// Reads an access type from its EDS form or its name ("ACCESS_RW"), in any case. Throws
        /// on any other text.
        /// </summary>
        public static AccessTypes ParseString(string stValue)
        {
            string st = (stValue ?? string.Empty).Trim();
            int n = Array.IndexOf(s_astEDS, st.ToLowerInvariant());
            if (n >= 0)
                return (AccessTypes)n;
            return (AccessTypes)Enum.Parse(typeof(AccessTypes), st, true);
        }

        /// <summary>
        /// The object may be sent in a transmit PDO: ro, rw, rwr (process input) and const.
        /// </summary>
        public static bool IsReadable(this AccessTypes access)
        {
            return access != AccessTypes.ACCESS_WO && access != AccessTypes.ACCESS_RWW;
        }

        /// <summary>
        /// The object may be written by a receive PDO: wo, rw and rww (process output).
        /// </summary>
        public static bool IsWriteable(this AccessTypes access)
        {
            return access == AccessTypes.ACCESS_WO || access == AccessTypes.ACCESS_RW || access == AccessTypes.ACCESS_RWW;
        }
    }
}
