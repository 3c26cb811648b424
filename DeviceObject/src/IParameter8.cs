using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A parameter, version 8.
    /// </summary>
    [ReleasedInterface]
    public interface IParameter8 : IParameter
    {
        /// <summary>The connector whose parameter set holds the parameter.</summary>
        IConnector GetAssociatedConnector { get; }
    }
}
