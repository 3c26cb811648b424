namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>A device editor frame whose pages of one device editor can be added, selected and removed as tabs by name.</summary>
    public interface IEditorTabManager
    {
        bool AddEditorTab(IBaseDeviceEditor editor, string stTabName);

        void SelectEditorTab(string stTabName);

        void RemoveEditorTab(IBaseDeviceEditor editor, string stTabName);
    }
}
