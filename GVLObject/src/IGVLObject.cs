using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VarDeclObject;

namespace PELTELOR.ElreVia.GVLObject
{
    /// <summary>A global variable list: one or more VAR_GLOBAL sections.</summary>
    public interface IGVLObject : IObject, ILanguageModelProvider
    {
        IVarDeclObject Interface { get; }
    }
}
