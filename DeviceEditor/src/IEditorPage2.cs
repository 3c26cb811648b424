using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// A page of the device editor, version 2.
    /// </summary>
    [ReleasedInterface]
    public interface IEditorPage2 : IEditorPage
    {
    }
}
