namespace PELTELOR.ElreVia.ImplementationObject
{
    /// <summary>Makes the implementation of a POU in one of the IEC languages; its name is the language's.</summary>
    public interface IImplementationObjectFactory
    {
        string Name { get; }

        /// <summary>A new, empty body in the factory's language.</summary>
        IImplementationObject Create();
    }
}
