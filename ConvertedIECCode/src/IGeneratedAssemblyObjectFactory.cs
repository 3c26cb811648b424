namespace PELTELOR.ElreVia.ConvertedIECCode
{
    /// <summary>Creates the objects of a generated assembly for its host.</summary>
    public interface IGeneratedAssemblyObjectFactory
    {
        /// <summary>An array of the named type and length; null for a name that the factory does not know (the visualisation's __PublicObjectFactory asks its extension factories so).</summary>
        object[] CreateArray(string stTypeName, int iLength, IGlobalContext GlobalContext);
        /// <summary>An instance of the named type, set up through its generic setters; null for a name that the factory does not know.</summary>
        IGenericSetterProvider CreateInstance(string stTypeName, IGlobalContext GlobalContext);
    }

    /// <summary>A factory that also asks the factories of extension assemblies.</summary>
    public interface IGeneratedAssemblyObjectFactoryExtensible
    {
        void AddExtensionInstance(string stExtension, IGeneratedAssemblyObjectFactory generatedObjectFactory);
    }
}
