/*
 * Diagnosis severity levels, numbered from 0 (Undefined) up to 5 (Fault).
 */
namespace PELTELOR.ElreVia.ProfinetIO.PNStructures
{
	internal enum DiagnosisSeverity
	{
		Undefined = 0,
		Normal = 1,
		Advice = 2,
		MaintenanceRequired = 3,
		MaintenanceDemanded = 4,
		Fault = 5
	}
}
