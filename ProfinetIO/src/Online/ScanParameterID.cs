/*
 * Constant integer IDs, consecutive from 10 to 20, that key scan parameters such as station name,
 * MAC, IP address and subnet mask.
 */
namespace PELTELOR.ElreVia.ProfinetIO.Online
{
	internal static class ScanParameterID
	{
		internal const int StationName = 10;
		internal const int Mac = 11;

		internal const int IP = 12;
		internal const int SubnetMask = 13;
	
		internal const int IdentNr = 14;
        internal const int RealIdentificationData = 15;
	
		internal const int StationType = 16;

		internal const int DataExchange = 17;
		internal const int DCP_DeviceRole = 18;
        internal const int Instance = 19;
        internal const int ItemRef = 20;
	}
}
