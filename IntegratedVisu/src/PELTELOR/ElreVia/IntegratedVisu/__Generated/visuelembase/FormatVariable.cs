/*
 * Holds a format text and a flag word for a formatted variable value. The bodies of SetVariable,
 * Measure and Printf do nothing; Measure and Printf return 0. Construction runs Initialize, whose
 * __init resets TextFlags to 0 but leaves PrintfText null.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
 public class FormatVariable 
 { 
 /// <summary>
 /// __MOVE copies this array by reference, so a deep copy shares the same char array with its
 /// source. Changing an element through one object is seen through the other.
 /// </summary>
 public char[] PrintfText;

 public long TextFlags;

 public FormatVariable(IGlobalContext GlobalContext)
 {
  __GlobalContext context = (__GlobalContext)GlobalContext;
  this.Initialize(false, false, GlobalContext); 
 }

 public virtual void __init(IGlobalContext GlobalContext) {
  __GlobalContext context = (__GlobalContext)GlobalContext;
  TextFlags = 0L;
 }

 public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
  __GlobalContext context = (__GlobalContext)GlobalContext;
  FormatVariable retValue = new FormatVariable(GlobalContext);
  retValue.__MOVE(this, GlobalContext);
  return retValue;
 }

 public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
  FormatVariable __srcObj = (FormatVariable)obj;
  PrintfText = __srcObj.PrintfText;
  TextFlags = __srcObj.TextFlags;
 }

 public virtual bool Initialize(bool initFlag, bool copyFlag, IGlobalContext GlobalContext) {
  this.__init(GlobalContext);
  bool retValue = false;
  return retValue;
 }

 public virtual void Refresh(IGlobalContext GlobalContext) {
 }

 public virtual void SetVariable(FloatWrapper value, IGlobalContext GlobalContext) { 
 }

 public virtual short Measure(char[] text, IGlobalContext GlobalContext) { 
  short retValue = (short)0;
  return retValue;
 }

 /// <summary>
 /// Returns 0 for any format given.
 /// </summary>
 public virtual short Printf(char[] format, IGlobalContext GlobalContext) { 
  short retValue = (short)0;
  return retValue;
 }

}

}
