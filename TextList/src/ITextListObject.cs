using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.TextList
{
    public interface ITextListObject : IObject
    {
        int Count { get; }

        ITextListRow this[int nIndex] { get; }

        /// <summary>The languages the rows have texts in (the order of ITextListRow.LanguageTexts).</summary>
        System.Collections.ArrayList Languages { get; }

        void RemoveRow(int nIndex);

        /// <summary>Appends a row without ID and texts.</summary>
        void AddEmptyRow();
    }
}
