namespace PELTELOR.ElreVia.ProfinetIO.OnlineStatus
{
    /// <summary>The alarm specifier of an alarm: its sequence number in bits 0-10.</summary>
    internal class AlarmSpecifier
    {
        internal AlarmSpecifier(ushort specifier)
        {
            SequenceNumber = (ushort)(specifier & 0x7FF);
        }

        internal ushort SequenceNumber { get; }
    }
}
