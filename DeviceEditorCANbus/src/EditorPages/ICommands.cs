namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>A control of a CAN editor page that serves the Select All and Delete commands.</summary>
    public interface ICommands
    {
        bool CanDelete { get; }
        bool CanSelectAll { get; }
        void SelectAll();
        void DeleteSelectedItems();
    }
}
