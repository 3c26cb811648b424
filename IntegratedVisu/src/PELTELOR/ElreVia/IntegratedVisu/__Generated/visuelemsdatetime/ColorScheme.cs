using PELTELOR.ElreVia.ConvertedIECCode;
using System_Drawing = global::System.Drawing;
using System_Windows_Forms = global::System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
/// <summary>
/// Colour scheme ids 0 to 5; sso, value 5, is the default scheme.
/// </summary>
public class ColorScheme //colorscheme
  {
  public const short ssx = 0; //  VAR CONSTANT CS_VISU: SINT := 0;  END_VAR 
  public const short ssy = 1; //  VAR CONSTANT CS_ELREVIA: SINT := 1;  END_VAR 
  public const short syq = 2; //  VAR CONSTANT CS_WIN7: SINT := 2;  END_VAR 
  public const short Tca = 3; //  VAR CONSTANT CS_WIN8: SINT := 3;  END_VAR 
  public const short Tcb = 4; //  VAR CONSTANT CS_WIN10: SINT := 4;  END_VAR 
  public const short sso = 5; //  VAR CONSTANT CS_DEFAULT: SINT := 5;  END_VAR 
  }
}
