/*
 * Declares a single query, IsReady, that returns a bool for the given global context.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public interface IReadyCheck
{
	bool
	IsReady(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
}
