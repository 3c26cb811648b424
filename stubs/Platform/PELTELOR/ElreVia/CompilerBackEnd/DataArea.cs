// Stand-in for the IDE platform: a data area of the application that the compiler lays out.
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    public class DataArea : IArea
    {
        public DataArea(int nIndex, AreaFlags flags)
        {
            Index = nIndex;
            Flags = flags;
        }

        public int Index { get; }

        public AreaFlags Flags { get; }
    }
}
