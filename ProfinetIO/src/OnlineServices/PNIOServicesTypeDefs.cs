/*
 * Record-data operation kinds, plus callback signatures that receive the online service along with
 * a service-tag reader or a data-node writer.
 */
namespace PELTELOR.ElreVia.ProfinetIO.OnlineServices {
	internal enum RecordDataOperation {
		Connect,
		Release,
		Read,
		Write,
		Control,
		Read_Implicit		
	}

	public delegate bool PNIOReaderCallback(Core.Online.IServiceTagReader reader, OnlineServices.ProfinetOnlineService etcservice);
	public delegate void PNIOWriterCallback(Core.Online.IDataNodeWriter writer, OnlineServices.ProfinetOnlineService etcservice);
}
