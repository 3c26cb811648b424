/*
 * Moves the four corner points of a geometry by the amounts in StartHandle and EndHandle, along
 * the direction of its first edge and along that edge's normal. Refresh passes the object's own
 * StartHandle, EndHandle and Geometry to RotateHandles, which writes the moved points back into
 * Geometry.Items in place. Each Refresh call therefore shifts the corners again. __getDeepCopy
 * deep-copies all three fields, and the checksum chains them in the order StartHandle, EndHandle,
 * Geometry.
 */
using System;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
 public class RotationHandles 
 { 
 public cmpvisuhandler.VisuPoint StartHandle;

 public cmpvisuhandler.VisuPoint EndHandle;

 public ChildSlots Geometry;

 public RotationHandles(IGlobalContext GlobalContext)
 {
  __GlobalContext context = (__GlobalContext)GlobalContext;
  this.Initialize(false, false, GlobalContext); 
 }

 public virtual void __init(IGlobalContext GlobalContext) {
  __GlobalContext context = (__GlobalContext)GlobalContext;
  StartHandle = new cmpvisuhandler.VisuPoint(GlobalContext);
  EndHandle = new cmpvisuhandler.VisuPoint(GlobalContext);
  Geometry = new ChildSlots(GlobalContext);
 }

 public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
  __GlobalContext context = (__GlobalContext)GlobalContext;
  RotationHandles retValue = new RotationHandles(GlobalContext);
  retValue.__MOVE(this, GlobalContext);
  return retValue;
 }

 public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
  RotationHandles __srcObj = (RotationHandles)obj;
  StartHandle = (cmpvisuhandler.VisuPoint)__srcObj.StartHandle.__getDeepCopy(GlobalContext);
  EndHandle = (cmpvisuhandler.VisuPoint)__srcObj.EndHandle.__getDeepCopy(GlobalContext);
  Geometry = (ChildSlots)__srcObj.Geometry.__getDeepCopy(GlobalContext);
 }

 public virtual long __checksum() {
  long checksum;
  checksum = 0;
  checksum = checksum + __Rotate.ror(StartHandle.__checksum(), 2, 32);
  checksum = __Rotate.ror(checksum, 3, 32);
  checksum = checksum + __Rotate.ror(EndHandle.__checksum(), 2, 32);
  checksum = __Rotate.ror(checksum, 3, 32);
  checksum = checksum + __Rotate.ror(Geometry.__checksum(), 2, 32);
  checksum = __Rotate.ror(checksum, 3, 32);
  return checksum;
 }

 public virtual bool Initialize(bool initFlag, bool copyFlag, IGlobalContext GlobalContext) {
  this.__init(GlobalContext);
  bool retValue = false;
  return retValue;
 }

 public virtual bool Validate(bool copyFlag, IGlobalContext GlobalContext) {
  bool retValue = false;
  return retValue;
 }

 public virtual long GetChecksum(IGlobalContext GlobalContext) {
  return this.__checksum();
 }

 public virtual void Refresh(IGlobalContext GlobalContext) {
  ChildSlots geometry = Geometry;
  RotateHandles(StartHandle, EndHandle, geometry, GlobalContext);
 }

 /// <summary>
 /// Returns false. The handles are deep-copied and only read, so geometry is the only argument
 /// changed. geometry.Items must hold at least four points, at indexes 0 to 3.
 /// </summary>
 public virtual bool RotateHandles(cmpvisuhandler.VisuPoint startHandle, cmpvisuhandler.VisuPoint endHandle, ChildSlots geometry, IGlobalContext GlobalContext) { 
  __GlobalContext context = (__GlobalContext)GlobalContext;
  startHandle = (cmpvisuhandler.VisuPoint)startHandle.__getDeepCopy(GlobalContext);
  endHandle = (cmpvisuhandler.VisuPoint)endHandle.__getDeepCopy(GlobalContext);
  bool retValue = false;
  float cos = 0.0f;
  float sin = 0.0f;
  float nsin = 0.0f;
  float ncos = 0.0f;
  float grad = 0.0f;
  cmpvisuhandler.VisuPoint delta = new cmpvisuhandler.VisuPoint(GlobalContext);
  short dx = (short)0;
  short dy = (short)0;
  sbyte sign = (sbyte)1;
  // The direction is taken once, from Items[0] to Items[1], before any point moves. Later changes
  // to Items[1] within this call do not alter it.
  dx = (short)(geometry.Items[1].X - geometry.Items[0].X);
  dy = (short)(geometry.Items[1].Y - geometry.Items[0].Y);
  // The axis-aligned cases are set directly, which avoids dividing by dx. When dx and dy are both
  // 0, this branch yields the direction (1, 0).
  if( (((int)dy) == 0)) { 
  sin = (float)(0.0f);
   if( (((int)dx) < 0)) { 
   cos = (float)(-1.0f);
   } else {
   cos = (float)(1.0f);
   } 
  } else {
   if( (((int)dx) == 0)) { 
   cos = (float)(0.0f);
    if( (((int)dy) < 0)) { 
    sin = (float)(-1.0f);
    } else {
    sin = (float)(1.0f);
    } 
   } else {
    // sign makes the x component point the same way as dx, because the square root is never
    // negative.
    if( (((int)dx) < 0)) { 
    sign = (sbyte)(-1);
    } 
   // For dx=3, dy=4: grad=1.333 and cos=1/sqrt(1+1.778)=0.6, so sin=0.8. For dx=-3, dy=4: sign=-1
   // and grad=-1.333, so cos=-0.6 and sin=0.8, which is the unit vector (-3,4)/5.
   grad = (float)(((float)dy) / ((float)dx));
   cos = (float)(((float)(sign)) / ((float)System.Math.Sqrt(1d + (grad * grad))));
   sin = (float)(grad * cos);
   } 
  } 
  // (nsin, ncos) = (-sin, cos) is the direction turned a quarter turn. It is the normal that the Y
  // handle amounts move along.
  nsin = (float)(-sin);
  ncos = (float)(cos);
  // StartHandle.X moves Items[0] and Items[3] along the direction. With direction (0.6, 0.8) and
  // X=10, REAL_TO_INT gives the delta (6, 8).
  if( (((int)startHandle.X) != 0)) { 
  delta.X = (short)__ConversionFunctions.REAL_TO_INT(((float)(((float)startHandle.X) * cos)));
  delta.Y = (short)__ConversionFunctions.REAL_TO_INT(((float)(((float)startHandle.X) * sin)));
  geometry.Items[0] = context.Visuelembase.AddPoints(geometry.Items[0], delta, GlobalContext);
  geometry.Items[3] = context.Visuelembase.AddPoints(geometry.Items[3], delta, GlobalContext);
  } 
  // StartHandle.Y moves Items[0] and Items[1] by the same normal delta, so the first edge shifts
  // sideways without turning.
  if( (((int)startHandle.Y) != 0)) { 
  delta.X = (short)__ConversionFunctions.REAL_TO_INT(((float)(((float)startHandle.Y) * nsin)));
  delta.Y = (short)__ConversionFunctions.REAL_TO_INT(((float)(((float)startHandle.Y) * ncos)));
  geometry.Items[0] = context.Visuelembase.AddPoints(geometry.Items[0], delta, GlobalContext);
  geometry.Items[1] = context.Visuelembase.AddPoints(geometry.Items[1], delta, GlobalContext);
  } 
  // EndHandle.X moves Items[1] and Items[2] along the direction, the counterpart of the
  // StartHandle.X step.
  if( (((int)endHandle.X) != 0)) { 
  delta.X = (short)__ConversionFunctions.REAL_TO_INT(((float)(((float)endHandle.X) * cos)));
  delta.Y = (short)__ConversionFunctions.REAL_TO_INT(((float)(((float)endHandle.X) * sin)));
  geometry.Items[1] = context.Visuelembase.AddPoints(geometry.Items[1], delta, GlobalContext);
  geometry.Items[2] = context.Visuelembase.AddPoints(geometry.Items[2], delta, GlobalContext);
  } 
  // EndHandle.Y moves Items[3] and Items[2] along the normal, the counterpart of the StartHandle.Y
  // step.
  if( (((int)endHandle.Y) != 0)) { 
  delta.X = (short)__ConversionFunctions.REAL_TO_INT(((float)(((float)endHandle.Y) * nsin)));
  delta.Y = (short)__ConversionFunctions.REAL_TO_INT(((float)(((float)endHandle.Y) * ncos)));
  geometry.Items[3] = context.Visuelembase.AddPoints(geometry.Items[3], delta, GlobalContext);
  geometry.Items[2] = context.Visuelembase.AddPoints(geometry.Items[2], delta, GlobalContext);
  } 
  return retValue;
 }

}

}
