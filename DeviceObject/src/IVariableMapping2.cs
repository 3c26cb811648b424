using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    [ReleasedInterface]
    public interface IVariableMapping2 : IVariableMapping
    {
        /// <summary>The variable that the mapping takes when the user names none.</summary>
        string DefaultVariable { get; set; }
    }
}
