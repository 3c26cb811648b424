// Stand-in for the FDT container (outside code, no package serves it): the host of an ActiveX control; here it hosts the stand-in DTM's plain user interface control.
namespace OEMFDTContainer.Runtime.ActiveX
{
    public class ActiveXHost : System.Windows.Forms.Control
    {
        public ActiveXHost(string clsid)
        {
            Clsid = clsid;
        }

        public string Clsid { get; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public object GetOcx() => this;
    }
}
