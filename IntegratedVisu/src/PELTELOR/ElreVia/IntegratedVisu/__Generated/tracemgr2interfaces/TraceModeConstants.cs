/*
 * Defines two short mode codes: ModeDefault is 0, so a default short selects it, and ModeAlternate
 * is 1.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;

#pragma warning disable 219
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
  using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  
  
  public class TraceModeConstants
  {
    #region Global variables
    public const short ModeDefault = (short)0;
    
    public const short ModeAlternate = (short)1;
    #endregion
  }
}
