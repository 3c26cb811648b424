using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.STObject
{
    /// <summary>A POU body in Structured Text, kept as a text document.</summary>
    [TypeGuid("{3B83B776-FB25-43b8-99F2-3C507C9143FC}")]
    public class STImplementationObject : ISTImplementationObject
    {
        public ITextDocument TextDocument { get; } = new TextDocument.TextDocument(new UniqueIdGenerator(), string.Empty);
    }
}
