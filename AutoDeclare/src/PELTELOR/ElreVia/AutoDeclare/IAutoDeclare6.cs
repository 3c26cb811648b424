using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.AutoDeclare
{
    /// <summary>A later version of IAutoDeclare: where the identifier stands in the object that uses it.</summary>
    public interface IAutoDeclare6 : IAutoDeclare2
    {
        ISourcePosition Position { get; }
    }
}
