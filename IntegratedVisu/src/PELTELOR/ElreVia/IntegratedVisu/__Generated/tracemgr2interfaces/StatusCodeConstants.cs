/*
 * Defines eleven short constants, CodeStep0 to CodeStep10, each equal to its suffix from 0 to 10.
 * As compile-time consts they are built into the code that references them, so changing a value
 * needs that code rebuilt.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;

#pragma warning disable 219
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
  using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  
  
  public class StatusCodeConstants
  {
    #region Global variables
    public const short CodeStep0 = (short)0;
    
    public const short CodeStep1 = (short)1;
    
    public const short CodeStep2 = (short)2;
    
    public const short CodeStep3 = (short)3;
    
    public const short CodeStep4 = (short)4;
    
    public const short CodeStep5 = (short)5;
    
    public const short CodeStep6 = (short)6;
    
    public const short CodeStep7 = (short)7;
    
    public const short CodeStep8 = (short)8;
    
    public const short CodeStep9 = (short)9;
    
    public const short CodeStep10 = (short)10;
    #endregion
  }
}
