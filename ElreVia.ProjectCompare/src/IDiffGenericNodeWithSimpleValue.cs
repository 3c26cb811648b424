using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>A compare node that holds one plain value.</summary>
    public interface IDiffGenericNodeWithSimpleValue : IDiffGenericNode
    {
        object Value { get; }

        /// <summary>Takes the value (the other side's) into the object being modified.</summary>
        void AssignValue(IObject modifiableObject, object value);
    }
}
