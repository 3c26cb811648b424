using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Gives the connector of a module, to read or to modify.
    /// </summary>
    [ReleasedInterface]
    public interface IIoModuleEditorHelper
    {
        IConnector GetConnector(bool bToModify);
    }
}
