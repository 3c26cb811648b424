// Stand-in for the IDE platform: constants that generated code and the runtime agree on; the stack
// marker ends the list of frames that an exception unwinds.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public static class CodegeneratorConstants
    {
        public const ulong STACKMARKER64 = 0x5354414B4D41524BUL;
    }
}
