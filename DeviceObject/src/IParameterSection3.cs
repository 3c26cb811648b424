using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A named group of parameters in a parameter set.
    /// </summary>
    [ReleasedInterface]
    public interface IParameterSection3 : IParameterSection
    {
        string Name { get; }

        void SetDescription(IStringRef description);
    }
}
