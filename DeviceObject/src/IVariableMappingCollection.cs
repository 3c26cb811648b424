using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The variables that an I/O channel is mapped to.
    /// </summary>
    [ReleasedInterface]
    public interface IVariableMappingCollection
    {
        int Count { get; }

        IVariableMapping this[int nIndex] { get; }

        /// <summary>Maps the channel to the variable, to be created for it (true) or an existing one.</summary>
        IVariableMapping AddMapping(string stVariable, bool bCreateVariable);

        void RemoveAt(int nIndex);
    }
}
