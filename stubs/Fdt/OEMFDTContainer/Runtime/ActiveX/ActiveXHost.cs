// Stand-in for the FDT container (outside code, no package serves it): the host of an ActiveX control.
namespace OEMFDTContainer.Runtime.ActiveX
{
    public class ActiveXHost : System.Windows.Forms.Control
    {
    }
}
