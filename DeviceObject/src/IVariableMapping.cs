using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A variable that an I/O channel is mapped to.
    /// </summary>
    [ReleasedInterface]
    public interface IVariableMapping
    {
        /// <summary>The variable (Application.PLC_PRG.x, for example).</summary>
        string Variable { get; }

        /// <summary>Whether the variable is created for the channel (true) or an existing one is used.</summary>
        bool CreateVariable { get; }
    }
}
