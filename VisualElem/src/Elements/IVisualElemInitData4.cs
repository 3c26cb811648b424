using System;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>What a new element is made from: its type (the function block of its kind), its name and id, the visualisation it is on.</summary>
    public interface IVisualElemInitData4
    {
        ISignature Signature { get; }

        string Identifier { get; }

        Guid OwningObjectGuid { get; }

        bool InitByDefault { get; }

        ISubElementType SubElementType { get; }

        string TypeName { get; }

        int Id { get; }

        object AvailableHotkeysProvider { get; }

        object HotkeysConfiguration { get; }
    }
}
