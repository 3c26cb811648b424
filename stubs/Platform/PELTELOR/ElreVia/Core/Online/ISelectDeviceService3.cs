// Stand-in for the IDE platform: the dialog that scans the gateway's network and lets the user pick
// a controller.
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.Core.Online
{
    public interface ISelectDeviceService3
    {
        void Invoke(IWin32Window owner, out string stText, out IDeviceAddress address, out IDeviceIdentification identification);
    }
}
