/*
 * Defines three short constants, Option0 to Option2, with the values 0, 1 and 2; a short left at
 * its default of 0 matches Option0.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;

#pragma warning disable 219
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
  using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  
  
  public class LevelCodeConstants
  {
    #region Global variables
    public const short Option0 = (short)0;
    
    public const short Option1 = (short)1;
    
    public const short Option2 = (short)2;
    #endregion
  }
}
