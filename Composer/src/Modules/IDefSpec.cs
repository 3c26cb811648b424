namespace PELTELOR.ElreVia.Composer
{
    /// <summary>A definition that a section may hold, and the type that parses its value.</summary>
    public interface IDefSpec : IEntrySpec
    {
        IDefType Type { get; }
    }
}
