/*
 * Applies an element's scale, rotation, interior rotation and movement, all held in Effect, to an
 * array of points, and takes part in the deep-copy and checksum protocol that these element types
 * share. Construction calls Initialize, which calls __init to create a fresh Effect. __getDeepCopy
 * then uses __MOVE to replace that Effect with a deep copy of the source's Effect, so a copy and
 * its source never share one. The checksum depends only on Effect.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
 public class ElementTransform 
 { 
 /// <summary>
 /// Holds the transform parameters that TransformPoints and ComposeTransform read.
 /// </summary>
 public ElementState Effect;

 public ElementTransform(IGlobalContext GlobalContext)
 {
  __GlobalContext context = (__GlobalContext)GlobalContext;
  this.Initialize(false, false, GlobalContext); 
 }

 public virtual void __init(IGlobalContext GlobalContext) {
  __GlobalContext context = (__GlobalContext)GlobalContext;
  Effect = new ElementState(GlobalContext);
 }

 public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
  __GlobalContext context = (__GlobalContext)GlobalContext;
  ElementTransform retValue = new ElementTransform(GlobalContext);
  retValue.__MOVE(this, GlobalContext);
  return retValue;
 }

 public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
  ElementTransform __srcObj = (ElementTransform)obj;
  Effect = (ElementState)__srcObj.Effect.__getDeepCopy(GlobalContext);
 }

 public virtual long __checksum() {
  long checksum;
  // The seed is 0, so two equal transforms give the same checksum.
  checksum = 0;
  // Effect's checksum is rotated right by 2 within 32 bits before it is added, and the sum is then
  // rotated by 3. RotationHandles chains several fields with this same pattern.
  checksum = checksum + __Rotate.ror(Effect.__checksum(), 2, 32);
  checksum = __Rotate.ror(checksum, 3, 32);
  return checksum;
 }

 public virtual bool Initialize(bool initFlag, bool copyFlag, IGlobalContext GlobalContext) {
  this.__init(GlobalContext);
  bool retValue = false;
  return retValue;
 }

 public virtual void Refresh(IGlobalContext GlobalContext) {
 }

 public virtual bool Validate(bool copyFlag, IGlobalContext GlobalContext) {
  bool retValue = false;
  return retValue;
 }

 public virtual long GetChecksum(IGlobalContext GlobalContext) {
  return this.__checksum();
 }

 /// <summary>
 /// Transforms the first count points in place and always returns false. The steps run in a fixed
 /// order: scaling about origin, then a whole-shape shift, then interior rotation and movement for
 /// each point. The rotation step measures the bounding rectangle of the points after scaling, so
 /// reordering the steps changes the result. points must hold at least count entries; a count of
 /// zero or less leaves the array untouched.
 /// </summary>
 public virtual bool TransformPoints(short count, cmpvisuhandler.VisuPoint[] points, cmpvisuhandler.VisuPoint origin, IGlobalContext GlobalContext) { 
  __GlobalContext context = (__GlobalContext)GlobalContext;
  bool retValue = false;
  cmpvisuhandler.VisuPoint offset = new cmpvisuhandler.VisuPoint(GlobalContext);
  cmpvisuhandler.VisuPoint center = new cmpvisuhandler.VisuPoint(GlobalContext);
  short index = (short)0;
   // Scaling is skipped when Scale equals the ScaleFactor constant.
   if( (! (Effect.Scale == context.Visuelembase.VariableNames.ScaleFactor))) { 
  index = (short)0; 
  // index runs from 0 to count-1 inclusive.
  for(; ! (index > (short)((short)(count - ((short)1)))); index = (short) (index + ((short)1))) { 
  points[(int)index] = context.Visuelembase.ScaleAroundOrigin(points[(int)index], origin, Effect.Scale, GlobalContext);
  } 
  } 
  if( (((int)Effect.Rotation) != 0)) { 
  // The center comes from the bounding rectangle of the points after they have been scaled.
  center = context.Visuelembase.GetRectangleCenter(context.Visuelembase.GetPointsBoundingRect(points, count, GlobalContext), GlobalContext);
  offset = context.Visuelembase.Co(center, origin, Effect.Rotation, GlobalContext);
  // The offset is Co's result minus the center, and the same offset is added to every point, so
  // the shape is only shifted. For example, center (10,10) and a Co result of (14,8) move each
  // point by (4,-2).
  offset = context.Visuelembase.SubtractPoints(offset, center, GlobalContext);
  index = (short)0; 
  for(; ! (index > (short)((short)(count - ((short)1)))); index = (short) (index + ((short)1))) { 
  points[(int)index] = context.Visuelembase.AddPoints(offset, points[(int)index], GlobalContext);
  } 
  } 
  // Entered when either Movement component or InteriorRotation is nonzero. Inside the loop each
  // point first goes through Co with InteriorRotation, and then Movement is added.
  if( (Effect.Movement.X != 0) | (Effect.Movement.Y != 0) | (((int)Effect.InteriorRotation) != 0)) { 
  index = (short)0; 
  for(; ! (index > (short)((short)(count - ((short)1)))); index = (short) (index + ((short)1))) { 
  if( (((int)Effect.InteriorRotation) != 0)) { 
  points[(int)index] = context.Visuelembase.Co(points[(int)index], origin, Effect.InteriorRotation, GlobalContext);
  } 
  points[(int)index] = context.Visuelembase.AddPoints(Effect.Movement, points[(int)index], GlobalContext);
  } 
  } 
  return retValue;
 }

 /// <summary>
 /// Returns Co applied to copies of point and origin with InteriorRotation. When InteriorRotation
 /// is 0 it returns a newly constructed VisuPoint instead. Scale, Rotation and Movement are not
 /// used here. The deep copies keep the caller's points unchanged.
 /// </summary>
 public virtual cmpvisuhandler.VisuPoint ComposeTransform(cmpvisuhandler.VisuPoint origin, cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext) { 
  __GlobalContext context = (__GlobalContext)GlobalContext;
  origin = (cmpvisuhandler.VisuPoint)origin.__getDeepCopy(GlobalContext);
  point = (cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
  cmpvisuhandler.VisuPoint retValue = new cmpvisuhandler.VisuPoint(GlobalContext);
  if( (((int)Effect.InteriorRotation) != 0)) { 
  retValue = context.Visuelembase.Co(point, origin, Effect.InteriorRotation, GlobalContext);
  } 
  return retValue;
 }

}

}
