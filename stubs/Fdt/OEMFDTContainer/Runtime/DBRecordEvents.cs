// Stand-in for the FDT container (outside code, no package serves it): the events of a database record.
namespace OEMFDTContainer.Runtime
{
    public class DBRecordEvents
    {
        public event System.EventHandler DataChanged;

        public void OnDataChanged(object record, UserInformation user, string changedData, string changeInfo)
        {
            DataChanged?.Invoke(record, System.EventArgs.Empty);
        }
    }
}
