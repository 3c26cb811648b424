namespace Lorvolin.GMProgrammer.GMCommon
{
	/// <summary>
	/// Devices of the product that the plug-ins treat apart; GMObjectsHelper.CheckDeviceIdentification
	/// tells whether an object is one of them.
	/// </summary>
	public enum DeviceIdentifire
	{
		PackageSlim_4MotionItv,
		SLIM_EtherCAT_1CH_Servo,
		GX_SERIES_ECAT_STEPING_MOTOR,
		Save55
	}
}
