using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The declared type of a variable and the language model's type of it.</summary>
    public interface IVarType
    {
        string Name { get; }

        IType LMMType { get; }
    }
}
