namespace PELTELOR.ElreVia.Composer
{
    /// <summary>What a module declaration may hold under a name: a section (ISecSpec) or a definition (IDefSpec).</summary>
    public interface IEntrySpec
    {
        string Name { get; }

        bool Required { get; }
    }
}
