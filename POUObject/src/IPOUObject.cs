using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ImplementationObject;
using PELTELOR.ElreVia.VarDeclObject;

namespace PELTELOR.ElreVia.POUObject
{
    /// <summary>A program organisation unit: its declaration and its implementation.</summary>
    public interface IPOUObject : IObject, ILanguageModelProvider
    {
        IVarDeclObject Interface { get; }

        IImplementationObject Implementation { get; set; }
    }
}
