/*
 * Parameter IDs for slots, subslots and module state, which evaluate to 0x202, 0x203 and 0x204.
 */
namespace PELTELOR.ElreVia.ProfinetIO.Config
{
    class ConfigParamID
    {
        internal static readonly int slotsID = 0x200 + 0x02;
        internal static readonly int subslotsID = 0x200 + 0x03;
        internal static readonly int moduleStateID = 0x200 + 0x04;
    }
}
