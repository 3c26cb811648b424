// Stand-in for the IDE platform: a text of an object (declaration or implementation) as lines that
// keep their ids while the text is edited; offsets count characters, each line break as one.
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.TextDocument
{
    public interface ITextDocument
    {
        void SetUniqueIdGenerator(IUniqueIdGenerator idGen);

        int Length { get; }

        int LineCount { get; }

        int FindLineByOffset(int nOffset);

        int GetLineStartOffset(int nLine);

        int GetLineEndOffset(int nLine);

        int GetLineLength(int nLine);

        string GetLineText(int nLine);

        string GetText(int nOffset, int nLength);

        void Insert(int nOffset, string stText);

        void AppendEmptyLine(long nLineId);

        void Remove(int nOffset, int nLength);

        string Text { get; set; }

        long GetLineId(int nLine);

        /// <summary>The line of the id, -1 when no line has it.</summary>
        int FindLineById(long nLineId);

        IArchivable GetLineTag(int nLine);

        void SetLineTag(int nLine, IArchivable tag);

        IObject OwnerObject { get; set; }

        string GetPositionText(long nPosition);

        string GetContentString(ref long nPosition, ref int nLength, bool bWord);
    }
}
