namespace PELTELOR.ElreVia.ConvertedIECCode
{
    /// <summary>Creates the objects of a generated assembly for its host.</summary>
    public interface IGeneratedAssemblyObjectFactory
    {
    }

    /// <summary>A factory that also asks the factories of extension assemblies.</summary>
    public interface IGeneratedAssemblyObjectFactoryExtensible
    {
        void AddExtensionInstance(string stExtension, IGeneratedAssemblyObjectFactory generatedObjectFactory);
    }
}
