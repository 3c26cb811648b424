// Stand-in for the FDT container (outside code, no package serves it): the result of a bus scan through a DTM.
namespace OEMFDTContainer.Runtime
{
    public class ScanResult
    {
        public enum resultStateEnum
        {
            SCANSTATE_FINISHED
        }

        public resultStateEnum ResultState { get; set; }
        public ScanIdentificationInfo[] ScanIdentificationInfos { get; set; }
    }
}
