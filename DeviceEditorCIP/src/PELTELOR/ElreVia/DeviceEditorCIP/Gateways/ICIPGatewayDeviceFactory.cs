namespace PELTELOR.ElreVia.DeviceEditorCIP.Gateways
{
	using PELTELOR.ElreVia.DeviceObject;

	/// <summary>
	/// Configures the CIP part of a gateway device.
	/// </summary>
	internal interface ICIPGatewayDeviceFactory
	{
		/// <summary>
		/// Applies the CIP configuration to the given gateway device object.
		/// </summary>
		void CIPConfiguration(IDeviceObject device);
	}
}
