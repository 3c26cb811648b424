using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// An editor frame that tells its pages when a parameter of the edited device changed.
    /// </summary>
    [ReleasedInterface]
    public interface IParameterSetEditorFrame
    {
        event ParameterChangedEventHandler ParameterChanged;
    }
}
