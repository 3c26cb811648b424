namespace PELTELOR.ElreVia.TextList
{
    public interface ITextListObject2 : ITextListObject
    {
        /// <summary>Appends a row without ID and texts.</summary>
        void AddEmptyRow();

        /// <summary>Puts the row at the index, in place of the row there.</summary>
        void InsertRow(ITextListRow row, int nIndex);
    }
}
