/*
 * Groups three references, a BoolVariable anchor and two ColorVariableElement sides, all of which
 * are null after construction and after every Reset.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
using __Predefined;
using alarmmanager;
using visuelemsalarm;
using visuelembase;
using systimertc;
using alarmmanagerinternalinterfaces;
public  class AlarmLinks  {

  public BoolVariable Anchor;

  public ColorVariableElement Left;

  public ColorVariableElement Right;

  public AlarmLinks(IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    Reset(false,false, GlobalContext);
  }

  public virtual void __init( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    this.Anchor = null;
    this.Left = null;
    this.Right = null;
  }

  public virtual object __getDeepCopy( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    AlarmLinks __deepcopy = new AlarmLinks(GlobalContext);__deepcopy.__MOVE(this, GlobalContext);return __deepcopy;}


  /// <summary>
  /// Only references are copied, so a copy made by __getDeepCopy still shares the same Anchor, Left
  /// and Right objects with its source.
  /// </summary>
  public virtual void __MOVE(object obj,  IGlobalContext GlobalContext) {
    AlarmLinks source  = (AlarmLinks)obj;
    this.Anchor = source.Anchor;
    this.Left = source.Left;
    this.Right = source.Right;  }


  /// <summary>
  /// The flags are unused: each call clears all three links and returns false.
  /// </summary>
  public virtual bool Reset( bool initRetains, bool inCopyCode,  IGlobalContext GlobalContext) {
    __init( GlobalContext);
    bool result = (bool)false;    return result;
  }

}

}
