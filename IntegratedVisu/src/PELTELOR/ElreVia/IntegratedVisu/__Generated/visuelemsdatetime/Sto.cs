using PELTELOR.ElreVia.ConvertedIECCode;
using System_Drawing = global::System.Drawing;
using System_Windows_Forms = global::System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
/// <summary>
/// Display states of a month item: 0 normal, 1 pressed, 2 disabled.
/// </summary>
public class Sto //monthitem_states
  {
  public const short Stp = 0; //  VAR CONSTANT normal: SINT := 0;  END_VAR 
  public const short Stq = 1; //  VAR CONSTANT pressed: SINT := 1;  END_VAR 
  public const short Str = 2; //  VAR CONSTANT disabled: SINT := 2;  END_VAR 
  }
}
