// Stand-in for the FDT container (outside code, no package serves it): a DTM record of the database.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IDTMRecord
    {
        string DTMID { get; }
        bool Lock(UserInformation userInformation, out UserInformation lockedByUser);
        void SaveEngineeringData(string dtmID, byte[] engineeringData);
        void Unlock();
    }
}
