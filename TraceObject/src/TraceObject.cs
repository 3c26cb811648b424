using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.TraceObject
{
    /// <summary>
    /// A trace of an application: the variables it records, its trigger and its condition, each an
    /// expression. A place in one of these expressions is one number (see EncodePosition).
    /// </summary>
    [TypeGuid("{4B9E1D06-7C52-4A38-8F1E-D0A3B6C92E57}")]
    public class TraceObject : ITraceObject5
    {
        public IMetaObject MetaObject { get; set; }

        public bool CanRename => true;

        public TraceRecord Record { get; } = new TraceRecord();

        /// <summary>
        /// The variable's index (-1 for the trigger and the condition) in bits 24 and up, the field in
        /// bits 16 to 23, the offset in the expression in bits 0 to 15.
        /// </summary>
        public static long EncodePosition(int nVar, InputPosition ip, short nOffset)
        {
            return ((long)(nVar + 1) << 24) | ((long)ip << 16) | (ushort)nOffset;
        }

        /// <summary>The parts of an encoded position; false when the field is none.</summary>
        public static bool DecodePosition(long nPosition, out int nVar, out InputPosition ip, out short nOffset)
        {
            nVar = (int)(nPosition >> 24) - 1;
            ip = (InputPosition)((nPosition >> 16) & 0xFF);
            nOffset = (short)(nPosition & 0xFFFF);
            return ip == InputPosition.Trigger || ip == InputPosition.Condition || ip == InputPosition.Variable;
        }
    }
}
