/*
 * IRT planning outcome codes: zero means success, and each negative value marks an error class or
 * issued warnings.
 */
namespace PELTELOR.ElreVia.ProfinetIO.IRTPlanning
{
	internal enum IrtPlanningResult
	{
		ALL_OK = 0,
		SYNTAX_ERROR = -1,
		SEMANTICAL_ERROR = -2,
		FEASIBILITY_ERROR = -3,
		RESOURCE_ERROR = -4,
		INTERNAL_ERROR = -5,
		MISCELLANEOUS_ERROR = -6,
		WARNINGS_ISSUED = -7,
	}
}
