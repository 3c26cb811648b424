using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// The pages that an editor adds to the device editor, loaded and saved with it.
    /// </summary>
    [ReleasedInterface]
    public interface IBaseDeviceEditor
    {
        IEditorPage[] Pages { get; }

        /// <summary>Reads the device anew (after SetObject and after changes made elsewhere).</summary>
        void Reload();

        void Save(bool bCommit);
    }
}
