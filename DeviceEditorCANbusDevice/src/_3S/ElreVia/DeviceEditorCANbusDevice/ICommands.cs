namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    /// <summary>
    /// The Can properties report whether SelectAll and DeleteSelectedItems may currently run.
    /// </summary>
    public interface ICommands
    {
        bool CanDelete { get; }
        bool CanSelectAll { get; }

        //
        // Summary:
        //     Performs the Select All command.
        void SelectAll();

        //
        // Summary:
        //     Performs the Delete command.
        void DeleteSelectedItems();
    }
}
