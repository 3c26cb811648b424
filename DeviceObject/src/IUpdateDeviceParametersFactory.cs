using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Takes part when a device is updated to another version of its description: keeps or merges
    /// the parameters of the connectors it matches; a plug-in class with a [TypeGuid].
    /// </summary>
    [ReleasedInterface]
    public interface IUpdateDeviceParametersFactory
    {
        bool GetMatch(IDeviceObject deviceObject, IConnector con);

        void StartUpdateParameters(IDeviceObject deviceObject, IConnector con);

        void EndUpdateParameters(IDeviceObject deviceObject, IConnector con);

        /// <summary>True when the factory merged the old parameter into the new one itself.</summary>
        bool MergeParameter(IParameterSet paramset, IParameter oldparam, IParameter newparam);

        /// <summary>True when the factory added the new parameter itself.</summary>
        bool AddParameter(IParameterSet paramset, IParameter newparam);
    }
}
