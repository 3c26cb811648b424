/*
 * Holds fixed GUIDs that identify where a compile error comes from, and position codes for errors
 * in a GSD object's settings.
 */
using System;

namespace PELTELOR.ElreVia.ProfinetIO.Config
{
    class CompileErrorSource
    {
        public static Guid GsdmlBD = new Guid("{BEAC21AD-77AA-4F00-834C-8AB3A62ACCA4}");
        public static Guid UpdateProfinetRecordData = new Guid("{5221D3DC-F7F0-4551-9662-5E09BAE29D50}");
    }

    class CompileErrorPos
    {
        /// <summary>
        /// Each code sets bit 32 and keeps a small index in the low bits, so IP is 0x100000001.
        /// </summary>
        internal const Int64 IP = 0x1 + 0x100000000;//GSDObj中设置的IP错误
        internal const Int64 StationName = 0x2 + 0x100000000;//GSDObj中设置的StationName错误

    }
}
