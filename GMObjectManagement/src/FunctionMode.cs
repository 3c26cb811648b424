namespace Lorvolin.GMProgrammer.GMObjectManagement
{
	/// <summary>How the "Add Device" dialog names the device that it adds.</summary>
	internal enum FunctionMode
	{
		/// <summary>Below any device: the name is made unique among the device's children.</summary>
		Append,
		/// <summary>Below the EtherCAT master or the PLC: a name that is in use (WorkingNames) is refused.</summary>
		Select
	}
}
