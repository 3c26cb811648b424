/*
 * Defines three short paint step codes in order: PaintNone is 0, DrawBackground 1 and
 * PaintForeground 2, so a default short of 0 means PaintNone.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;

#pragma warning disable 219
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
  using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  
  
  public class PaintStepConstants
  {
    #region Global variables
    public const short PaintNone = (short)0;
    
    public const short DrawBackground = (short)1;
    
    public const short PaintForeground = (short)2;
    #endregion
  }
}
