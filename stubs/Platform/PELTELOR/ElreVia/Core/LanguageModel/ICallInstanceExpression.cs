// Stand-in for the IDE platform: the instance of a call (Instance^()), written once and read after.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICallInstanceExpression : IExpression
    {
        bool WriteAccess { get; }
        IIntermediateValueLocation IntermediateValueLocation { get; }
    }
}
