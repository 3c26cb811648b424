/*
 * Adds to IRequiredLib a read-only client name for a required library.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    [ReleasedInterface]
    public interface IRequiredLib2 : IRequiredLib
    {
        string Client { get; }
    }
}
