// Stand-in for the IDE platform: a device address as the gateway writes it (16-bit parts in hex
// joined by dots, e.g. "0001.002A").
namespace PELTELOR.ElreVia.Core.Online
{
    public class DeviceAddress : IDeviceAddress
    {
        [Objects.DefaultSerialization("Address")]
        private string _stAddress;

        public DeviceAddress()
        {
        }

        public DeviceAddress(string stAddress)
        {
            _stAddress = stAddress;
        }

        public override string ToString() => _stAddress;

        public override bool Equals(object obj) => obj is DeviceAddress other && string.Equals(other._stAddress, _stAddress, System.StringComparison.OrdinalIgnoreCase);

        public override int GetHashCode() => _stAddress.ToUpperInvariant().GetHashCode();
    }
}
