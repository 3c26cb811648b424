namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The type of a definition's value: parses its text.</summary>
    public interface IDefType
    {
        string DisplayName { get; }

        bool Parse(IParserArgs args, out object val);
    }
}
