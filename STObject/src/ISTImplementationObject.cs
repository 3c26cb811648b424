using PELTELOR.ElreVia.ImplementationObject;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.STObject
{
    /// <summary>A POU body in Structured Text.</summary>
    public interface ISTImplementationObject : IImplementationObject
    {
        ITextDocument TextDocument { get; }
    }
}
