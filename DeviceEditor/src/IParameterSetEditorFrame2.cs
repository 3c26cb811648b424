using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>An editor frame whose pages a connector editor can have shown again, after it changed what they show.</summary>
    [ReleasedInterface]
    public interface IParameterSetEditorFrame2 : IParameterSetEditorFrame
    {
        /// <summary>The frame's other pages show the device's parameters as they are now.</summary>
        void UpdatePages(IBaseDeviceEditor editor);
    }
}
