// Stand-in for the IDE platform: the configuration editor of a gateway, given the gateway's
// connection parameters and shown by its control.
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Core.Online
{
    public interface IGatewayConfigEditor
    {
        Control Control { get; }

        IGatewayParams Params { get; set; }
    }
}
