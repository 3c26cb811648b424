/*
 * Adds to IParameter10 the setting of a parameter's unit from a string reference.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    [ReleasedInterface]
    public interface IParameter12 : IParameter10
    {
        void SetUnit(IStringRef unit);
    }
}
