using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>A parameter whose name and description can be set (IDataElement.SetName, SetDescription).</summary>
    [ReleasedInterface]
    public interface IParameter3 : IParameter
    {
        void SetName(IStringRef name);
    }
}
