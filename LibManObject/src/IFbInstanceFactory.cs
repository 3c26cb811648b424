using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.LibManObject
{
    /// <summary>Names the diagnosis function block of an I/O provider (with the library that holds it), or null.</summary>
    public interface IFbInstanceFactory
    {
        string FBInstanceDiagnosis(IMetaObject provider, IIoProvider ioProvider, out ILibManItem library);
    }
}
