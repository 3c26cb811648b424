/*
 * Keeps the state of one drag interaction as plain fields: boolean flags, short coordinates and
 * offsets, two long values and a float scale, plus three owned objects, Position, Snapshot and
 * Bounds. No field is computed here, so callers read and write them directly. The constructor
 * calls Reset, which calls __init to zero every value and allocate fresh owned objects.
 * __getDeepCopy builds such a fresh instance and then lets __MOVE overwrite it with the source's
 * values and deep copies of its owned objects.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{/* END_TYPE*/
	
	public class DragState
	{		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Position;
		public bool VerticalEndHit;
		public bool VerticalStartHit;
		public bool HorizontalStartHit;
		public bool HorizontalEndHit;
		public bool IsDropPending;
		public ChildSlots Snapshot;
		public bool MovedForward;
		public bool MovedBackward;
		public bool PendingRelease;
		public bool ReleasedWhileMoved;
		public bool ReleasedAfterDrag;
		public bool DragActive;
		public bool HitTarget;
		public short StartY;
		public short StartX;
		public bool IsPressed;
		public short DragOffset;
		public long Checksum;
		public short PrevX;
		public short PrevY;
		public long Stamp;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle Bounds;
		public short MinOffset;
		public short MaxOffset;
		public float Scale;
		/// <summary>
		/// Reset is virtual, so in a derived class its override runs before the derived constructor
		/// body.
		/// </summary>
		public DragState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext=(__GlobalContext)GlobalContext ;
			Reset(false,false,GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext=(__GlobalContext)GlobalContext ;
			
			// These three allocations keep Position, Snapshot and Bounds non-null after every
			// reset. __MOVE depends on that, because it calls __getDeepCopy on the source's
			// objects and would throw on a null one.
			Position=new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			VerticalEndHit=false;
			VerticalStartHit=false;
			HorizontalStartHit=false;
			HorizontalEndHit=false;
			IsDropPending=false;
			Snapshot=new ChildSlots(GlobalContext);
			MovedForward=false;
			MovedBackward=false;
			PendingRelease=false;
			ReleasedWhileMoved=false;
			ReleasedAfterDrag=false;
			DragActive=false;
			HitTarget=false;
			StartY=((short)0);
			StartX=((short)0);
			IsPressed=false;
			DragOffset=((short)0);
			Checksum=((long)0);
			PrevX=((short)0);
			PrevY=((short)0);
			Stamp=((long)0);
			Bounds=new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			MinOffset=((short)0);
			MaxOffset=((short)0);
			Scale=((float)0);
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext=(__GlobalContext)GlobalContext ;
			// The new instance allocates its own owned objects in its constructor, and __MOVE then
			// replaces them, so each copy allocates them twice.
			DragState __deepCopy=new DragState(GlobalContext);
			__deepCopy.__MOVE(this,GlobalContext);
			return __deepCopy;
		}
		/// <summary>
		/// Position, Snapshot and Bounds are deep-copied. All other fields are values.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException for any object that is not a DragState. A
			// derived instance is accepted, but only the fields declared here are copied.
			DragState __source=(DragState)obj;
			
			Position=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__source.Position.__getDeepCopy(GlobalContext);
			VerticalEndHit=__source.VerticalEndHit;
			VerticalStartHit=__source.VerticalStartHit;
			HorizontalStartHit=__source.HorizontalStartHit;
			HorizontalEndHit=__source.HorizontalEndHit;
			IsDropPending=__source.IsDropPending;
			Snapshot=(ChildSlots)__source.Snapshot.__getDeepCopy(GlobalContext);
			MovedForward=__source.MovedForward;
			MovedBackward=__source.MovedBackward;
			PendingRelease=__source.PendingRelease;
			ReleasedWhileMoved=__source.ReleasedWhileMoved;
			ReleasedAfterDrag=__source.ReleasedAfterDrag;
			DragActive=__source.DragActive;
			HitTarget=__source.HitTarget;
			StartY=((short)__source.StartY);
			StartX=((short)__source.StartX);
			IsPressed=__source.IsPressed;
			DragOffset=((short)__source.DragOffset);
			Checksum=((long)__source.Checksum);
			PrevX=((short)__source.PrevX);
			PrevY=((short)__source.PrevY);
			Stamp=((long)__source.Stamp);
			Bounds=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)__source.Bounds.__getDeepCopy(GlobalContext);
			MinOffset=((short)__source.MinOffset);
			MaxOffset=((short)__source.MaxOffset);
			Scale=((float)__source.Scale);
		}
		
		public virtual bool Reset(bool initRetains,bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Both flags are ignored: every call resets all fields the same way and returns false.
			__init(GlobalContext);
			
			/* Init body for FB 'DragState' */
			bool DragState=false;
			
			return DragState;
		}
	}/* END_TYPE*/
	
}
