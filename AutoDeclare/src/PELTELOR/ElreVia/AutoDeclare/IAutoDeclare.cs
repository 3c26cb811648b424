using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.AutoDeclare
{
    /// <summary>A variable that auto declare declares.</summary>
    public interface IAutoDeclare
    {
        string Name { get; }

        /// <summary>The object whose text uses the variable.</summary>
        IMetaObjectStub InvokedBy { get; }
    }
}
