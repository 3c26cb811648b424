/*
 * Defines eighteen short constants, EventCode0 to EventCode17, whose values equal their numeric
 * suffix from 0 to 17 with no gaps. They are compile-time const fields, so code that uses them has
 * the value built in and must be rebuilt when one changes.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;

#pragma warning disable 219
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
  using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  
  
  /// <summary>
  /// Holds only constants; the class has no instance members.
  /// </summary>
  public class EventCodeConstants
  {
    #region Global variables
    /// <summary>
    /// Event codes start at zero, so a short left at its default of 0 already matches EventCode0.
    /// </summary>
    public const short EventCode0 = (short)0;
    
    public const short EventCode1 = (short)1;
    
    public const short EventCode2 = (short)2;
    
    public const short EventCode3 = (short)3;
    
    public const short EventCode4 = (short)4;
    
    public const short EventCode5 = (short)5;
    
    public const short EventCode6 = (short)6;
    
    public const short EventCode7 = (short)7;
    
    public const short EventCode8 = (short)8;
    
    public const short EventCode9 = (short)9;
    
    public const short EventCode10 = (short)10;
    
    public const short EventCode11 = (short)11;
    
    public const short EventCode12 = (short)12;
    
    public const short EventCode13 = (short)13;
    
    public const short EventCode14 = (short)14;
    
    public const short EventCode15 = (short)15;
    
    public const short EventCode16 = (short)16;
    
    public const short EventCode17 = (short)17;
    #endregion
  }
}
