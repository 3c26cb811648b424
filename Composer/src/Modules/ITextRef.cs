namespace PELTELOR.ElreVia.Composer
{
    /// <summary>A reference to a row of a text list: TEXTLIST.ID.</summary>
    public interface ITextRef
    {
        string TextlistName { get; }

        string Id { get; }
    }
}
