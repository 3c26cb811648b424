// Stand-in for the FDT container (outside code, no package serves it): a progress report.
namespace OEMFDTContainer.Runtime
{
    public delegate void ProgressEventHandler(object sender, ProgressEventArgs args);
}
