using System;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>An object that performs the refactorings of its own content itself.</summary>
    public interface ISupportRefactoring
    {
        bool Supports(Type operation);
    }
}
