/*
 * What the composer offers its extensions: three helper groups and the factories for definition
 * specs and definition types.
 */
namespace PELTELOR.ElreVia.Composer
{
    /// <summary>What the composer hands to its extensions.</summary>
    public interface IComposerHelper
    {
        IModuleHelpers3 ModuleHelpers { get; }

        ICompileHelpers CompileHelpers { get; }

        IGeneratorHelpers GeneratorHelpers { get; }

        IDefSpecFactory3 DefSpecFactory { get; }

        IDefTypeFactory2 DefTypeFactory { get; }
    }
}
