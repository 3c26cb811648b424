// Stand-in for the IDE platform: the properties that the IEC compiler asks a code generator for.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum CodegeneratorProperties
    {
        FixedByteOrder,
        AsyncAccessInProgress,
        ConstantRegisters,
        SupportCPPCompatible,
    }
}
