namespace PELTELOR.ElreVia.TextList
{
    public interface ITextListObject2 : ITextListObject
    {
        /// <summary>Puts the row at the index, in place of the row there.</summary>
        void InsertRow(ITextListRow row, int nIndex);

        void AddLanguage(string stLanguage);

        ITextListRow GetTextListRowAt(int nIndex);
    }
}
