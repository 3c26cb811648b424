namespace PELTELOR.ElreVia.Composer
{
    /// <summary>Makes the data that an extension keeps on module instances.</summary>
    public interface IModuleInstanceDataFactory
    {
    }
}
