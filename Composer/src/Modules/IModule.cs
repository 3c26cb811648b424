namespace PELTELOR.ElreVia.Composer
{
    /// <summary>A module of the composer, known by its name.</summary>
    public interface IModule
    {
        string Name { get; }
    }
}
