using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// A page of the device editor, version 3.
    /// </summary>
    [ReleasedInterface]
    public interface IEditorPage3 : IEditorPage
    {
    }
}
