// Stand-in for the IDE platform: a controller as the gateway found it (address, identity, names).
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Online.GwClient;

namespace PELTELOR.ElreVia.Core.DeviceObject
{
    public interface ITargetDescription3
    {
        ITargetIdent Ident { get; }

        IDeviceAddress Address { get; }

        IDeviceAddress ParentAddress { get; }

        string Name { get; }

        string TypeName { get; }

        string VendorName { get; set; }

        BlockDriverType BlockDriver { get; set; }

        string BlockDriverAddress { get; set; }
    }
}
