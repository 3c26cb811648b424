using PELTELOR.ElreVia.ConvertedIECCode;
using System_Drawing = global::System.Drawing;
using System_Windows_Forms = global::System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
/// <summary>
/// Selection modes for a date list, numbered 0 to 3; Sam is the default.
/// </summary>
public class Ssu //datelistFlags
  {
  public const short Sam = 0; //  VAR_GLOBAL CONSTANT Default: INT := 0;  END_VAR 
  public const short qk = 1; //  VAR_GLOBAL CONSTANT Today: INT := 1;  END_VAR 
  public const short Ssv = 2; //  VAR_GLOBAL CONSTANT BeginWeek: INT := 2;  END_VAR 
  public const short Ivr = 3; //  VAR_GLOBAL CONSTANT ThisWeek: INT := 3;  END_VAR 
  }
}
