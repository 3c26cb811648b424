// Stand-in for the IDE platform: a place in the text of an object: line id and offset combined
// (see PositionHelper), and the length of the text there.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ISourcePosition
    {
        short Length { get; }

        long Position { get; }

        Guid ObjectGuid { get; }

        short PositionOffset { get; }

        long PositionCombination { get; }

        int ProjectHandle { get; }
    }
}
