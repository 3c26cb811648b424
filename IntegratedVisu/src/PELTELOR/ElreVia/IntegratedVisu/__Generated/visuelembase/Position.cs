/*
 * Defines small geometry holders for a visualisation layer: Position (a point), Offset (a
 * displacement) and a Connector that stages point lists and polygon data, plus several integer
 * constant sets. Position and Offset each hold two floats and an IsScaled switch, which chooses
 * between integer-converted values passed to element calls and plain floats passed to
 * ApplyTransformToPoint. Constructors run Reset, which runs __init, so a new instance starts
 * zeroed or with fresh members; __getDeepCopy builds such an instance and then __MOVE copies the
 * fields into it. GetTranslated, GetDifference, GetAdded and GetRotated deep-copy this, change the
 * copy and return it, while most other methods change the instance in place. Several methods cast
 * the IGlobalContext to __GlobalContext to reach shared helpers under Visuelembase.
 */
#pragma warning disable 1591
using System;
using System.Windows.Forms;

using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public  partial class Position
	{
		/// <summary>
		/// Coordinates are kept as floats; integer conversion happens only in ToIntPoint, Draw and
		/// the scaled branch of AddOffset.
		/// </summary>
		public float X;//= 0;
		
		public float Y;//= 0;
		
		/// <summary>
		/// Selects the integer-converted branch in Draw and AddOffset. __MOVE copies it, but
		/// GetDelta and ToOffset build fresh Offsets, so their results have IsScaled false.
		/// </summary>
		public bool IsScaled;//= false;
		
		/// <summary>
		/// The cast throws InvalidCastException for a non-null context of another type; Reset then
		/// zeroes all three fields through __init.
		/// </summary>
		public Position(IGlobalContext GlobalContext){
			__GlobalContext global = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		
		
		
		public virtual void __init(IGlobalContext GlobalContext){
			__GlobalContext global = (__GlobalContext)GlobalContext;
			X = 0;
			Y = 0;
			IsScaled = false;
		}
		
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext){
			__GlobalContext global = (__GlobalContext)GlobalContext;
			Position __this = new Position (GlobalContext);
			__this.__MOVE(this,GlobalContext);
			return __this;
		}
		public virtual void __MOVE(object obj,IGlobalContext GlobalContext){
			Position __obj = (Position) obj;
			X = __obj.X;
			Y = __obj.Y;
			IsScaled = __obj.IsScaled;
		}
		
		/// <summary>
		/// Fields are folded in the fixed order X, Y, IsScaled, with the running total rotated
		/// between them. The float casts truncate toward zero, so X values of 2.1 and 2.9
		/// contribute the same term.
		/// </summary>
		public virtual long __checksum(){
			long __checksumResult = 0;
			__checksumResult+=__Rotate.ror((long) X,2,32);
			__checksumResult= __Rotate.ror(__checksumResult,3,32);
			__checksumResult+=__Rotate.ror((long) Y,2,32);
			__checksumResult= __Rotate.ror(__checksumResult,3,32);
			__checksumResult+=__Rotate.ror((long) (IsScaled ? 65552L : 131840L),2,32);
			__checksumResult= __Rotate.ror(__checksumResult,3,32);
			return __checksumResult;
		}
		#region Actions
		/// <summary>
		/// Neither retain nor copyMode is read: the fields are always reinitialised through __init
		/// and the result is false.
		/// </summary>
		public  virtual bool Reset(bool retain, bool copyMode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			{
			}
			return result;
		}
		public virtual long GetChecksum(IGlobalContext GlobalContext){
			return __checksum();
		}
		
		/// <summary>
		/// Plain float subtraction with no IsScaled branch, unlike AddOffset: (10,20) minus deltas
		/// (2.5,5) gives (7.5,15).
		/// </summary>
		public  virtual void Subtract(Offset other,IGlobalContext GlobalContext){
			X = X-other.DeltaX;
			Y = Y-other.DeltaY;
		}
		
		
		
		public  virtual void Cleanup(IGlobalContext GlobalContext){
		}
		
		public  virtual void Translate(Offset offset,IGlobalContext GlobalContext){
			// AddOffset receives this copy rather than the caller's object.
			offset = (Offset) offset.__getDeepCopy( GlobalContext );
			Offset l__Off = offset;
			AddOffset( l__Off ,GlobalContext);
		}
		
		
		public  virtual void SetFromFloatPoint(Point2D point,IGlobalContext GlobalContext){
			X = point.X;
			Y = point.Y;
		}
		
		/// <summary>
		/// The deep copy keeps this unchanged, and the copy's IsScaled (taken from this) decides
		/// how AddOffset adds the offset.
		/// </summary>
		public  virtual Position GetTranslated(Offset offset,IGlobalContext GlobalContext){
			Position result = new Position(GlobalContext);
			result = (Position)__getDeepCopy( GlobalContext );
			Offset l__Off = offset;
			result.AddOffset( l__Off ,GlobalContext);
			return result;
		}
		
		
		
		
		public  virtual long GetPackedScreenValue(IGlobalContext GlobalContext){
			__GlobalContext __global=(__GlobalContext)GlobalContext;
			long result = 0;
			// The mask keeps the low 32 bits of the packed value, so the result lies in
			// 0..0xFFFFFFFF and is never negative.
			result = __global.Visuelembase.PackSizeToDword(ToIntPoint(GlobalContext),GlobalContext) & 0xFFFFFFFF;
			return result;
		}
		
		
		/// <summary>
		/// Returns this minus other, e.g. this (5,8) and other (2,3) give (3,5); this and other are
		/// left unchanged.
		/// </summary>
		public  virtual Offset GetDelta(Position other,IGlobalContext GlobalContext){
			Offset result = new Offset(GlobalContext);
			result.DeltaX = X-other.X;
			result.DeltaY = Y-other.Y;
			return result;
		}
		
		/// <summary>
		/// Rotates the vector from origin to this by angle and applies it to a copy of origin. If
		/// DegreesToRadians maps angle to π/2, this (10,0) about origin (0,0) gives roughly (0,10).
		/// </summary>
		public  virtual Position Interpolate(float angle,Position origin,IGlobalContext GlobalContext){
			Position size2 = new Position(GlobalContext);
			Offset what = new Offset(GlobalContext);
			Offset buffer = new Offset(GlobalContext);
			Position l__This = origin;
			Offset l__Hpu = GetDelta( l__This , GlobalContext);
			what = l__Hpu;
			// Rotate changes what in place; its return value is not used here.
			what.Rotate( (float)angle , GlobalContext);
			Offset l__Node7 = what;
			// GetTranslated copies origin, so origin itself is not moved.
			Position l__Node6 = origin.GetTranslated( l__Node7 , GlobalContext);
			size2 = l__Node6;
			return size2;
		}
		
		
		
		public  virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ToIntPoint(IGlobalContext GlobalContext){
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint __Result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			// Each coordinate is converted separately by REAL_TO_INT.
			__Result.X = __ConversionFunctions.REAL_TO_INT ( X );
			__Result.Y = __ConversionFunctions.REAL_TO_INT ( Y );
			return __Result;
		}
		
		
		
		
		
		public  virtual void SetFromPointData(Rect rect,IGlobalContext GlobalContext){
			X = (float) rect.Left;
			Y = (float) rect.Top;
		}
		
		
		
		
		
		
		public  virtual void Draw(VisualElement element,IGlobalContext GlobalContext){
			Point2D dum = new Point2D(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint dumEo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			if( IsScaled )           {
				dumEo.X = __ConversionFunctions.REAL_TO_INT ( X );
				dumEo.Y = __ConversionFunctions.REAL_TO_INT ( Y );
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint l__Dumeo = dumEo;
				// X and Y are then reloaded from dumEo, so the element's result is picked up only
				// if SetInnerValue changes dumEo; either way the coordinates end up holding the
				// REAL_TO_INT-converted values.
				element.SetInnerValue( (int)3 , l__Dumeo , GlobalContext);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint l__Dumeo1 = dumEo;
				SetFromIntPoint( l__Dumeo1 ,GlobalContext);
			}
			else            {
				dum.X = X;
				dum.Y = Y;
				Point2D l__Dum = dum;
				// The float path uses the same reload pattern: X and Y take whatever dum holds
				// after ApplyTransformToPoint with mode 3.
				element.ApplyTransformToPoint( (int)3 , l__Dum , GlobalContext);
				Point2D l__Dum1 = dum;
				SetFromFloatPoint( l__Dum1 ,GlobalContext);
			}
		}
		
		/// <summary>
		/// Every short value is represented exactly as a float.
		/// </summary>
		public  virtual void SetRaw(short x,short y,IGlobalContext GlobalContext){
			X = x;
			Y = y;
		}
		
		/// <summary>
		/// Moves from origin toward this by factor / Scaling.Divisor. Example: origin (0,0), this (10,20)
		/// and factor/Divisor = 0.5 give (5,10). A factor of 0 gives origin. If Divisor is 0, float
		/// division yields infinity or NaN instead of throwing.
		/// </summary>
		public  virtual Position LerpTo(float factor,Position origin,IGlobalContext GlobalContext){
			__GlobalContext __global=(__GlobalContext)GlobalContext;
			Position p__Result = new Position(GlobalContext);
			p__Result.X = origin.X+factor*(X-origin.X)/__global.Visuelembase.Scaling.Divisor;
			p__Result.Y = origin.Y+factor*(Y-origin.Y)/__global.Visuelembase.Scaling.Divisor;
			return p__Result;
		}
		/// <summary>
		/// Treats the point as a displacement from (0,0); IsScaled is not carried over.
		/// </summary>
		public  virtual Offset ToOffset(IGlobalContext GlobalContext){
			Offset result = new Offset(GlobalContext);
			result.DeltaX = X;
			result.DeltaY = Y;
			return result;
		}
		
		
		public  virtual void SetFromIntPoint(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point,IGlobalContext GlobalContext){
			X = (float) point.X;
			Y = (float) point.Y;
		}
		
		
		
		public  virtual Point2D ToFloatPoint(IGlobalContext GlobalContext){
			Point2D result = new Point2D(GlobalContext);
			result.X = X;
			result.Y = Y;
			return result;
		}
		
		
		
		/// <summary>
		/// Adds dx and dy as floats whatever IsScaled is, unlike AddOffset.
		/// </summary>
		public  virtual void Shift(float dx,float dy,IGlobalContext GlobalContext){
			X += dx;
			Y += dy;
		}
		public  virtual void LoadFromIndex(long index,IGlobalContext GlobalContext){
			__GlobalContext __global=(__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint pt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			// The VisuPoint returned by ext replaces the one allocated above, and its integer
			// coordinates become X and Y.
			pt = __global.Visuelembase.ext(index,GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint l__Pt = pt;
			SetFromIntPoint( l__Pt ,GlobalContext);
		}
		
		/// <summary>
		/// In scaled mode only the offset's deltas go through REAL_TO_INT, so fractions already in
		/// X and Y remain. With X = 10 and DeltaX = 2.4, the unscaled branch gives 12.4 and the
		/// scaled one gives 10 + REAL_TO_INT(2.4).
		/// </summary>
		public  virtual void AddOffset(Offset offset,IGlobalContext GlobalContext){
			if( IsScaled )            {
				X = X+__ConversionFunctions.REAL_TO_INT ( offset.DeltaX );
				Y = Y+__ConversionFunctions.REAL_TO_INT ( offset.DeltaY );
			}
			else            {
				X = X+offset.DeltaX;
				Y = Y+offset.DeltaY;
			}
		}
		
		#endregion
	};
	
	
	
	public  partial class HandleState
	{
		public const short Idle = (short) 0;
		public const short Hover = (short) 1;
		public const short Drag = (short) 2;
		public const short Drop = (short) 3;
		public const short Release = (short) 4;
		
		public HandleState(){}
	}
	
	
	public  partial class Offset
	{
		public float DeltaX;//= 0;
		
		public float DeltaY;//= 0;
		
		public bool IsScaled;//= false;
		
		/// <summary>
		/// Same construction pattern as Position: the cast, then Reset zeroing both deltas and
		/// IsScaled.
		/// </summary>
		public Offset(IGlobalContext GlobalContext){
			__GlobalContext global = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		
		
		
		public virtual void __init(IGlobalContext GlobalContext){
			__GlobalContext global = (__GlobalContext)GlobalContext;
			DeltaX = 0;
			DeltaY = 0;
			IsScaled = false;
		}
		
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext){
			__GlobalContext global = (__GlobalContext)GlobalContext;
			Offset __this = new Offset (GlobalContext);
			__this.__MOVE(this,GlobalContext);
			return __this;
		}
		public virtual void __MOVE(object obj,IGlobalContext GlobalContext){
			Offset __obj = (Offset) obj;
			DeltaX = __obj.DeltaX;
			DeltaY = __obj.DeltaY;
			IsScaled = __obj.IsScaled;
		}
		
		/// <summary>
		/// Uses the same computation as Position.__checksum, so a Position and an Offset with equal
		/// fields give equal checksums.
		/// </summary>
		public virtual long __checksum(){
			long __checksumResult = 0;
			__checksumResult+=__Rotate.ror((long) DeltaX,2,32);
			__checksumResult= __Rotate.ror(__checksumResult,3,32);
			__checksumResult+=__Rotate.ror((long) DeltaY,2,32);
			__checksumResult= __Rotate.ror(__checksumResult,3,32);
			__checksumResult+=__Rotate.ror((long) (IsScaled ? 65552L : 131840L),2,32);
			__checksumResult= __Rotate.ror(__checksumResult,3,32);
			return __checksumResult;
		}
		#region Actions
		public  virtual bool Reset(bool retain, bool copyMode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			{
			}
			return result;
		}
		
		
		/// <summary>
		/// Returns a copy of this minus other, e.g. (5,5) and (2,1) give (3,4); neither input
		/// changes.
		/// </summary>
		public  virtual Offset GetDifference(Offset other,IGlobalContext GlobalContext){
			Offset result = new Offset(GlobalContext);
			result = (Offset)__getDeepCopy( GlobalContext );
			Offset l__Off = other;
			result.Subtract( l__Off ,GlobalContext);
			return result;
		}
		
		
		/// <summary>
		/// The new Position keeps its default IsScaled of false whatever this offset's flag is.
		/// </summary>
		public  virtual Position ToPosition(IGlobalContext GlobalContext){
			Position result = new Position(GlobalContext);
			result.X = DeltaX;
			result.Y = DeltaY;
			return result;
		}
		
		
		/// <summary>
		/// Same pattern as Position.Draw, but with mode 1. A scaled offset is passed through
		/// ForwardIndex/ForwardCount per axis as ints, and an unscaled one goes through ApplyTransformToPoint as floats.
		/// </summary>
		public  virtual void Transform(VisualElement element,IGlobalContext GlobalContext){
			Point2D dum = new Point2D(GlobalContext);
			
			if( IsScaled )            {
				// The scaled branch stores the integer results of ForwardIndex and ForwardCount
				// back into the float fields.
				DeltaX = element.ForwardIndex( __ConversionFunctions.REAL_TO_INT ( DeltaX ), GlobalContext);
				DeltaY = element.ForwardCount( __ConversionFunctions.REAL_TO_INT ( DeltaY ), GlobalContext);
			}
			else            {
				dum.X = DeltaX;
				dum.Y = DeltaY;
				Point2D l__Dum = dum;
				// The deltas are reloaded from dum, so the transform takes effect only if
				// ApplyTransformToPoint changes dum.
				element.ApplyTransformToPoint( (int)1 , l__Dum , GlobalContext);
				DeltaX = (float) dum.X;
				DeltaY = (float) dum.Y;
			}
		}
		
		/// <summary>
		/// This offset becomes this minus a copy of other: this (5,5) and other (2,1) give (3,4),
		/// and other is not changed.
		/// </summary>
		public  virtual void SubtractedFrom(Offset other,IGlobalContext GlobalContext){
			other = (Offset) other.__getDeepCopy( GlobalContext );
			Offset l__Off = other;
			Subtract( l__Off ,GlobalContext);
		}
		public virtual long GetChecksum(IGlobalContext GlobalContext){
			return __checksum();
		}
		
		/// <summary>
		/// Adds raw floats to the deltas with no IsScaled branch.
		/// </summary>
		public  virtual void Offset2(float dx,float dy,IGlobalContext GlobalContext){
			DeltaX = DeltaX+dx;
			DeltaY = DeltaY+dy;
		}
		
		/// <summary>
		/// Mode 2 counterpart of Transform, using ForwardLimit/ForwardCode for scaled offsets. It always returns
		/// false.
		/// </summary>
		public  virtual bool ApplyTransform(VisualElement element,IGlobalContext GlobalContext){
			bool result = false;
			Point2D dum = new Point2D(GlobalContext);
			if( IsScaled )            {
				DeltaX = element.ForwardLimit( __ConversionFunctions.REAL_TO_INT ( DeltaX ), GlobalContext);
				DeltaY = element.ForwardCode( __ConversionFunctions.REAL_TO_INT ( DeltaY ), GlobalContext);
			}
			else            {
				dum.X = DeltaX;
				dum.Y = DeltaY;
				Point2D l__Dum = dum;
				// Same reload pattern as Transform, here with mode 2.
				element.ApplyTransformToPoint( (int)2 , l__Dum , GlobalContext);
				DeltaX = (float) dum.X;
				DeltaY = (float) dum.Y;
			}
			return result;
		}
		
		/// <summary>
		/// Each axis is multiplied by its own factor: (3,4) scaled by (2,-1) gives (6,-4), and a
		/// factor of 0 zeroes that axis.
		/// </summary>
		public  virtual void Scale(short factorX,short factorY,IGlobalContext GlobalContext){
			DeltaX = DeltaX*factorX;
			DeltaY = DeltaY*factorY;
		}
		
		public  virtual void SetFromPointData(Rect rect,IGlobalContext GlobalContext){
			DeltaX = rect.Width;
			DeltaY = rect.Height;
		}
		
		
		
		/// <summary>
		/// Adds size to a copy of this as plain floats, ignoring IsScaled on both offsets.
		/// </summary>
		public  virtual Offset GetAdded(Offset size,IGlobalContext GlobalContext){
			Offset result = new Offset(GlobalContext);
			result = (Offset)__getDeepCopy( GlobalContext );
			Offset l__Size = size;
			result.AddInPlace( l__Size ,GlobalContext);
			return result;
		}
		
		public  virtual void Subtract(Offset other,IGlobalContext GlobalContext){
			DeltaX = DeltaX-other.DeltaX;
			DeltaY = DeltaY-other.DeltaY;
		}
		
		/// <summary>
		/// The short angle widens to float for Rotate, which changes only the copy.
		/// </summary>
		public  virtual Offset GetRotated(short angle,IGlobalContext GlobalContext){
			Offset size2 = new Offset(GlobalContext);
			size2 = (Offset)__getDeepCopy( GlobalContext );
			size2.Rotate( angle , GlobalContext);
			return size2;
		}
		
		public  virtual void AddInPlace(Offset size,IGlobalContext GlobalContext){
			DeltaX = DeltaX+size.DeltaX;
			DeltaY = DeltaY+size.DeltaY;
		}
		
		/// <summary>
		/// Scaling both axes by -1 flips the direction: (3,-4) becomes (-3,4).
		/// </summary>
		public  virtual void Negate(IGlobalContext GlobalContext){
			Scale( (short)-1 , (short)-1 ,GlobalContext);
		}
		
		public  virtual void SetFromPosition(Position point,IGlobalContext GlobalContext){
			DeltaX = point.X;
			DeltaY = point.Y;
		}
		
		public  virtual void SetFromIntPoint(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point,IGlobalContext GlobalContext){
			DeltaX = (float) point.X;
			DeltaY = (float) point.Y;
		}
		
		
		public  virtual void SetFromFloatPoint(Point2D point,IGlobalContext GlobalContext){
			DeltaX = point.X;
			DeltaY = point.Y;
		}
		
		
		public  virtual void Cleanup(IGlobalContext GlobalContext){
		}
		
		/// <summary>
		/// Rotates the deltas in place by the standard 2D rotation after converting angle with
		/// DegreesToRadians. GetRotated and Interpolate read the rotated values from the instance
		/// they called it on.
		/// </summary>
		public  virtual Offset Rotate(float angle,IGlobalContext GlobalContext){
			__GlobalContext __global=(__GlobalContext)GlobalContext;
			Offset result = new Offset(GlobalContext);
			float RotDegree = 0;
			float cosine = 0;
			float sine = 0;
			float tmp = 0;
			RotDegree = (float)__global.Visuelembase.DegreesToRadians( (float)angle , GlobalContext);
			cosine = (float)System.Math.Cos((double)(float)RotDegree);
			sine = (float)System.Math.Sin((double)(float)RotDegree);
			// tmp holds the old DeltaX because DeltaX is overwritten before DeltaY is computed.
			// With cosine 0 and sine 1, (3,4) becomes (-4,3); without tmp DeltaY would use the new
			// DeltaX.
			tmp = DeltaX;
			DeltaX = cosine*tmp-sine*DeltaY;
			DeltaY = cosine*DeltaY+sine*tmp;
			// The returned Offset is the freshly constructed one with zero deltas, not the rotated
			// instance.
			return result;
		}
		#endregion
	}
	
	
	
	public  partial class ShapeFlags
	{
		/// <summary>
		/// Each nonzero value is a single bit, so flags combine with bitwise OR: Selected | Locked
		/// is 3.
		/// </summary>
		public const int NoFlags = (int) 0;
		public const int Selected = (int) 1;
		public const int Locked = (int) 2;
		public const int Hidden = (int) 4;
		public const int Highlighted = (int) 16;
		public const int Disabled = (int) 32;
		public const int Pinned = (int) 64;
		public const int Visible = (int) 128;
		public ShapeFlags(){}
	}
	
	
	
	
	public  partial class Connector
	{
		/// <summary>
		/// Source and Target serve as staging storage that Copy and Connect fill before handing
		/// values on.
		/// </summary>
		public PointList Source;
		
		public PolygonData Target;
		
		
		public Connector(IGlobalContext GlobalContext){
			__GlobalContext global = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		
		
		
		public virtual void __init(IGlobalContext GlobalContext){
			__GlobalContext global = (__GlobalContext)GlobalContext;
			// Each Reset replaces both members with new instances, discarding the earlier ones.
			Source = new PointList(GlobalContext);
			Target = new PolygonData(GlobalContext);
		}
		
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext){
			__GlobalContext global = (__GlobalContext)GlobalContext;
			Connector __this = new Connector (GlobalContext);
			__this.__MOVE(this,GlobalContext);
			return __this;
		}
		public virtual void __MOVE(object obj,IGlobalContext GlobalContext){
			Connector __obj = (Connector) obj;
			// Both members are deep-copied through their own __getDeepCopy, so the copy does not
			// share them with obj.
			Source = (PointList)__obj.Source.__getDeepCopy(GlobalContext);
			Target = (PolygonData)__obj.Target.__getDeepCopy(GlobalContext);
		}
		#region Actions
		public  virtual bool Reset(bool retain, bool copyMode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			{
			}
			return result;
		}
		
		
		/// <summary>
		/// CopyPointList reads from source into the Source member. Flags and Entries are then copied from that
		/// member into target. Always returns false.
		/// </summary>
		public  virtual bool Copy(PointList source,PointList target,IGlobalContext GlobalContext){
			__GlobalContext global = (__GlobalContext)GlobalContext;
			bool Copy = false;
			// Source is filled by CopyPointList first; target then receives its Count and Points
			// values by direct assignment.
			global.Visuelembase.CopyPointList( source , Source ,GlobalContext);
			target.Count = Source.Count;
			target.Points = Source.Points;
			return Copy;
		}
		public  virtual void Cleanup(IGlobalContext GlobalContext){
		}
		
		
		
		/// <summary>
		/// LoadPolygonData fills the Target member from source. PointCount is then forced to source.Flags
		/// before PointCount and Points are handed on to target.
		/// </summary>
		public  virtual bool Connect(PointList source,PolygonData target,IGlobalContext GlobalContext){
			__GlobalContext global = (__GlobalContext)GlobalContext;
			bool result = false;
			// LoadPolygonData fills the Target member from source.Count and source.Points before
			// target receives anything.
			global.Visuelembase.LoadPolygonData(source.Count,source.Points,Target,GlobalContext);
			Target.PointCount = source.Count;
			target.PointCount = Target.PointCount;
			target.Points = Target.Points;
			return result;
		}
		
		
		#endregion
		
	}
	
	public  partial class TextAlignment
	{
		public const short Left = (short) 0;
		public const short Center = (short) 1;
		public const short Right = (short) 2;
		public const short Justify = (short) 3;
		
		public TextAlignment(){}
	}
	
	
	
	
	
	
	
	public  partial class LongFlags
	{
		///<summary>Nothing at all (undefined)</summary>
		public const long None = (long) 0;
		public const long Single = (long) 1;
		public const long Triple = (long) 3;
		public const long Quad = (long) 4;
		public const long Octet = (long) 8;
		public const long Hex10 = (long) 16;
		public const long Bit7 = (long) 128;
		public const long Bit8 = (long) 256;
		public const long Bit9 = (long) 512;
		public const long Bit10 = (long) 1024;
		/// <summary>
		/// 2147483648 is 2^31: as a long it is positive, but in a 32-bit value it sets the top bit.
		/// </summary>
		public const long SignBit = (long) 2147483648;
		
		public LongFlags(){}
	}
	
	
}
