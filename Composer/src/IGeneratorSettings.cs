namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The settings of a generator, made by its factory.</summary>
    public interface IGeneratorSettings
    {
    }
}
