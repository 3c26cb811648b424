using PELTELOR.ElreVia.ConvertedIECCode;
using System_Drawing = global::System.Drawing;
using System_Windows_Forms = global::System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
/// <summary>
/// Button states: 0 normal, 1 pressed.
/// </summary>
public class Svt //normal_
  {
  public const short Sam = 0; //  VAR CONSTANT normal: SINT := 0;  END_VAR 
  public const short San = 1; //  VAR CONSTANT pressed: SINT := 1;  END_VAR 
  }
}
