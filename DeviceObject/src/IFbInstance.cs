using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>A function block instance that a driver declares, under the variable of its mapping.</summary>
    [ReleasedInterface]
    public interface IFbInstance
    {
        IVariableMapping Instance { get; }

        /// <summary>The function block's name.</summary>
        string FbName { get; }
    }
}
