// Stand-in for the FDT container (outside code, no package serves it): the progress of a lengthy container operation.
namespace OEMFDTContainer.Runtime
{
    public class ProgressEventArgs : System.EventArgs
    {
        public enum ProgressType
        {
            ReadFromPackage
        }

        public bool Show { get; set; }
        public int Progress { get; set; }
        public ProgressType ProgressingType { get; set; }
    }
}
