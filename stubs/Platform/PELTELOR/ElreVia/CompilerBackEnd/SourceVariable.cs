// Stand-in for the IDE platform: a declared variable of a POU, with its type and its place in the
// global data area.
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    public class SourceVariable : IDataLocation
    {
        public string Name { get; set; }

        public TypeClass Type { get; set; }

        /// <summary>Number of elements of a vector, 0 for a scalar.</summary>
        public int Dimension { get; set; }

        /// <summary>The declared length of a STRING.</summary>
        public int Length { get; set; }

        public int Area { get; set; }

        public long Offset { get; set; }

        int IDataLocation.Offset => (int)Offset;

        public bool IsRelativ => false;
    }
}
