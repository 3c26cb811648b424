namespace PELTELOR.ElreVia.Composer
{
    /// <summary>A definition of a section (NAME := VALUE;) with the value its type parsed.</summary>
    public interface IDef : IEntry
    {
        DefSyn DefSyn { get; }

        object Value { get; }
    }
}
