/*
 * Contract for a topology view tied to a TopoDialogController: it scans, displays scan items under
 * a controller station name, locks its controls, and starts or stops signalling.
 */
namespace PELTELOR.ElreVia.ProfinetIO.Topology {
	using System.Collections.Generic;
	using PELTELOR.ElreVia.ProfinetIO.Online;

	internal interface ITopologyView {
		TopoDialogController Controller {get; set;}
		void UpdateButtons();	
		void PerformScan();
		void DisplayData(string controllerStationName, List<TopoScanItem> items);
		void LockControl(bool locked);
		void StopSignal();
		void StartSignal(PNScanInfo scanInfo);
	}
}
