namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The editor of a generator's settings.</summary>
    public interface IGeneratorSettingsEditor
    {
    }
}
