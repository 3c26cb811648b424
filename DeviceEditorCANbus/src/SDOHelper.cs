using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>
    /// The SDOs by which the CANopen manager configures a remote device at its start: the
    /// communication and mapping parameters of the device's PDOs. After a PDO's COB-ID changed
    /// (the fix dialog), they are generated again from the PDOs as the device keeps them and saved
    /// into the device's connector, the receive PDOs first.
    /// </summary>
    public class SDOHelper
    {
        private readonly IDeviceObject _device;
        private readonly bool _bNoDelete;
        private readonly EDSFileHelper _edsHelper;

        /// <summary>bNoDelete keeps the parameters of PDOs that the device no longer has (PDOHelper.SaveToConfig).</summary>
        public SDOHelper(IDeviceObject device, bool bNoDelete, EDSFileHelper edsHelper)
        {
            _device = device;
            _bNoDelete = bNoDelete;
            _edsHelper = edsHelper;
        }

        public void GenerateAndSaveSDOs()
        {
            IConnector con = _device.GetRemoteDeviceConnector();
            if (con == null)
                return;
            foreach (bool bReceive in new[] { true, false })
            {
                PDOHelper pdos = new PDOHelper(bReceive, _device, _edsHelper);
                pdos.LoadPDOFromConfig();
                pdos.SaveToConfig(con, _bNoDelete, null);
            }
        }
    }
}
