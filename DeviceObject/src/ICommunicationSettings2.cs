using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Device module companion object: access properties of a project related connection.
    /// For an object at hand, there must be exactly one such interface for each IGateway.
    /// </summary>
    [ReleasedInterface]
    public interface ICommunicationSettings2 : ICommunicationSettings
    {
        /// <summary>secure online mode</summary>
        bool SecureOnlineMode { get; set; }

        /// <summary>
        /// Name to use for the connection (or <c>null</c>).
        /// </summary>
        string Name { get; set; }
	}
}
