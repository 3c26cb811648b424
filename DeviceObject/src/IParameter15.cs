using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A parameter that can be given another id: its copy stands in the set under that id, beside
    /// the parameter under the old one until the caller removes it.
    /// </summary>
    [ReleasedInterface]
    public interface IParameter15 : IParameter13, IDataElement4
    {
        void SetParameterId(long lParameterId);
    }
}
