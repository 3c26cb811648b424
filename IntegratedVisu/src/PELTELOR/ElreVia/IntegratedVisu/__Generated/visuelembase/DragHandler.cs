/*
 * Tracks press, drag and release on a region along one axis, and turns pointer events into
 * direction and release flags on a DragState. Initialize stores the layout counters, a reference
 * area, four edge areas and the lock flag. State is a separate public field and must be assigned
 * before input arrives, because HandleInput and the reset helpers use it without a check.
 * HandleInput updates State per event, and SnapToEdges computes a shifted copy of ReferenceArea
 * when a press lands outside the drag area. UpdateStateCode condenses the flags into one code that
 * GetStateCode returns, and ComputeChecksum folds the current state into a single value.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	public class DragHandler
	{		public short StateCode;
		/// <summary>
		/// Row picks the axis: Row 0 means X in ComputeChecksum and SnapToEdges, any other row
		/// means Y there, and IsHorizontal is true only for Row 1. Column and Layer swap which
		/// direction SnapToEdges calls forward.
		/// </summary>
		public ElementCounters Layout;
		public ChildSlots ReferenceArea;
		public ChildSlots VerticalStartArea;
		public ChildSlots VerticalEndArea;
		public ChildSlots HorizontalStartArea;
		public ChildSlots HorizontalEndArea;
		public bool IsLocked;
		/// <summary>
		/// Only compared against zero; a value of 0 turns SnapToEdges into a no-op apart from
		/// ResetFlags.
		/// </summary>
		public float MoveThreshold;
		/// <summary>
		/// Null after __init; every method that guards it compares it with Constants2.NullObject.
		/// </summary>
		public DragState State;
		public DragHandler(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext=(__GlobalContext)GlobalContext ;
			Reset(false,false,GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext=(__GlobalContext)GlobalContext ;
			
			StateCode=((short)0);
			Layout=null;
			ReferenceArea=null;
			VerticalStartArea=null;
			VerticalEndArea=null;
			HorizontalStartArea=null;
			HorizontalEndArea=null;
			IsLocked=false;
			MoveThreshold=((float)0);
			State=null;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext=(__GlobalContext)GlobalContext ;
			DragHandler __deepCopy=new DragHandler(GlobalContext);
			__deepCopy.__MOVE(this,GlobalContext);
			return __deepCopy;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			DragHandler __source=(DragHandler)obj;
			
			StateCode=__source.StateCode;
			// __MOVE copies references, so a copy shares Layout, all five areas and State with the
			// source; flags changed through one are seen through the other.
			Layout=__source.Layout;
			ReferenceArea=__source.ReferenceArea;
			VerticalStartArea=__source.VerticalStartArea;
			VerticalEndArea=__source.VerticalEndArea;
			HorizontalStartArea=__source.HorizontalStartArea;
			HorizontalEndArea=__source.HorizontalEndArea;
			IsLocked=__source.IsLocked;
			MoveThreshold=((float)__source.MoveThreshold);
			State=__source.State;
		}
		
		/// <summary>
		/// Both flags are ignored; the constructor relies on this call to null every field.
		/// </summary>
		public virtual bool Reset(bool initRetains,bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			
			/* Init body for FB 'DragHandler' */
			bool DragHandler=false;
			
			return DragHandler;
		}
		public virtual long ComputeChecksum(ChildSlots area, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext=(__GlobalContext)GlobalContext ;
			
			/* VAR */
			long @value=0L;
			/* END_VAR */
			
			if(!(State == __globalContext.Visuelembase.Constants2.NullObject))
			{
				// Each flag contributes one of two fixed constants depending on whether it is set,
				// so flipping a flag changes the value folded in. The sum is masked to 32 bits
				// after every add.
				@value=__globalContext.Visuelembase.VisuFctAddChecksum(@value,(State.IsPressed?(long)(3410968):(long)(41096)) ,GlobalContext)&4294967295L;
				@value=__globalContext.Visuelembase.VisuFctAddChecksum(@value,(State.DragActive?(long)(31415926):(long)(54321)) ,GlobalContext)&4294967295L;
				@value=__globalContext.Visuelembase.VisuFctAddChecksum(@value,(State.HitTarget?(long)(25623):(long)(73937)) ,GlobalContext)&4294967295L;
				// State.Checksum holds the last event Source stored by HandleInput.
				@value=__globalContext.Visuelembase.VisuFctAddChecksum(@value,(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_UDINT( State.Checksum)) ,GlobalContext)&4294967295L;
				// A coordinate is added only while pressed and dragging with the position inside
				// area: X for Row 0, Y otherwise. With State equal to NullObject the result stays
				// 0.
				if(State.DragActive & State.IsPressed)
				{
					if(__globalContext.Visuelembase.IsPointInRegion(State.Position,area,GlobalContext))
					{
						if(Layout.Row == 0)
						{
							@value=__globalContext.Visuelembase.VisuFctAddChecksum(@value,(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT( State.Position.X)) ,GlobalContext)&4294967295L;
						}
						else
						{
							@value=__globalContext.Visuelembase.VisuFctAddChecksum(@value,(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT( State.Position.Y)) ,GlobalContext)&4294967295L;
						}
					}
				}
			}
			return @value;
		}
		
		/// <summary>
		/// Only stores the threshold; returns false.
		/// </summary>
		public virtual bool Update(float threshold, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool Update=false;
			MoveThreshold=((float)threshold);
			return Update;
		}
		/// <summary>
		/// Clears the five outcome flags but leaves IsPressed, HitTarget, DragActive and the
		/// edge-hit flags as they are.
		/// </summary>
		public virtual void ResetFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			State.MovedForward=false;
			State.MovedBackward=false;
			State.ReleasedWhileMoved=false;
			State.ReleasedAfterDrag=false;
			State.PendingRelease=false;
		}
		public virtual void HandleInput(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent inputEvent,ChildSlots area,ClientData2 clientData,PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element,bool forwardEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext=(__GlobalContext)GlobalContext ;
			
			if(inputEvent.Source == __globalContext.Cmpvisuhandler.EventKind.MouseDown)
			{
				if(forwardEvent)
				{
					// The event is registered with the palette only when forwardEvent is set and
					// jhq accepts it; the state updates below run regardless.
					if(__globalContext.Visuelembase.jhq(inputEvent,GlobalContext))
					{
						global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent pressEvent;
						pressEvent=inputEvent;
						clientData.InputData.Palette.RegisterInputEvent(element, pressEvent ,GlobalContext);
					}
				}
				State.IsPressed=true;
				ResetFlags(GlobalContext);
				// HandleInput reads State.Position but never writes it, so the position must be
				// current before the call.
				State.HitTarget=__globalContext.Visuelembase.IsPointInRegion(State.Position,area,GlobalContext);
				if(State.HitTarget)
				{
					// The offset is measured from the area's top-left corner along the axis:
					// horizontal, with Position.Y 130 and top-left Y 100, gives 30.
					if(IsHorizontal(GlobalContext))
					{
						State.DragOffset=((short)(State.Position.Y - area.Items[__globalContext.Visuelembase.Constants2.CornerTopLeft].Y));
					}
					else
					{
						State.DragOffset=((short)(State.Position.X - area.Items[__globalContext.Visuelembase.Constants2.CornerTopLeft].X));
					}
				}
				else
				{
					State.DragActive=false;
					if(IsHorizontal(GlobalContext))
					{
						// Only the axis chosen by IsHorizontal is tested, and the end area only
						// when the start area missed. Edge flags are never cleared here, only in
						// ResetEdgeHits, so a flag still true from an earlier press stays true and
						// blocks the branch below.
						State.HorizontalStartHit=__globalContext.Visuelembase.IsPointInRegion(State.Position,HorizontalStartArea,GlobalContext);
						if(!State.HorizontalStartHit)
						{
							State.HorizontalEndHit=__globalContext.Visuelembase.IsPointInRegion(State.Position,HorizontalEndArea,GlobalContext);
						}
					}
					else
					{
						State.VerticalStartHit=__globalContext.Visuelembase.IsPointInRegion(State.Position,VerticalStartArea,GlobalContext);
						if(!State.VerticalStartHit)
						{
							State.VerticalEndHit=__globalContext.Visuelembase.IsPointInRegion(State.Position,VerticalEndArea,GlobalContext);
						}
					}
					// With no edge flag set, an unlocked handler snaps at once, while a locked one
					// only marks PendingRelease, which the next accepted MouseUp resolves.
					if(!(State.HorizontalStartHit | State.HorizontalEndHit | State.VerticalStartHit | State.VerticalEndHit))
					{
						if(!IsLocked)
						{
							SnapToEdges(area,GlobalContext);
						}
						else
						{
							State.PendingRelease=true;
						}
					}
					State.IsDropPending=false;
				}
			}
			else if(inputEvent.Source == __globalContext.Cmpvisuhandler.EventKind.MouseUp)
			{
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent releaseEvent;
				releaseEvent=inputEvent;
				// ReleaseSlotForElement is always called on release, even when forwardEvent is false. The state is
				// cleared only when forwardEvent is set and ReleaseSlotForElement returns true.
				bool released=clientData.InputData.Palette.ReleaseSlotForElement(element, releaseEvent ,GlobalContext);
				if((forwardEvent && released))
				{
					State.IsPressed=false;
					State.HitTarget=false;
					State.DragActive=false;
					// ReleasedWhileMoved is set here but cleared only by ResetFlags.
					if(State.MovedForward | State.MovedBackward)
					{
						State.ReleasedWhileMoved=true;
					}
					if(State.PendingRelease)
					{
						State.PendingRelease=false;
						State.ReleasedAfterDrag=true;
						// The offset becomes half the area's extent: horizontal, with top-left Y
						// 100 and bottom-left Y 160, gives 30; otherwise half the width is used.
						if(IsHorizontal(GlobalContext))
						{
							State.DragOffset=((short)global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)( 0.5f * (area.Items[__globalContext.Visuelembase.Constants2.CornerBottomLeft].Y - area.Items[__globalContext.Visuelembase.Constants2.CornerTopLeft].Y))));
						}
						else
						{
							State.DragOffset=((short)global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)( 0.5f * (area.Items[__globalContext.Visuelembase.Constants2.CornerTopRight].X - area.Items[__globalContext.Visuelembase.Constants2.CornerTopLeft].X))));
						}
					}
				}
			}
			else if(inputEvent.Source == __globalContext.Cmpvisuhandler.EventKind.MouseMove & State.HitTarget)
			{
				// Because == binds tighter than &, this branch needs a MouseMove event and a
				// HitTarget from the press; both operands are always evaluated. Moving clears the
				// outcome flags, sets DragActive and records the position coordinate along the
				// axis.
				ResetFlags(GlobalContext);
				State.DragActive=true;
				if(State.DragActive)
				{
					if(IsHorizontal(GlobalContext))
					{
						State.StartX=State.Position.Y;
					}
					else
					{
						State.StartY=State.Position.X;
					}
				}
			}
			// Runs for every event, including ones no branch handled, so after HandleInput
			// State.Checksum holds that event's Source masked to 32 bits.
			State.Checksum=inputEvent.Source & 4294967295L;
		}
		/// <summary>
		/// True only while pressed with a moved flag set; false when State is NullObject.
		/// </summary>
		public virtual bool IsActive(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext=(__GlobalContext)GlobalContext ;
			
			bool IsActive=false;
			bool @value=false;
			if(!(State == __globalContext.Visuelembase.Constants2.NullObject))
			{
				@value=(HasMoved(GlobalContext) & State.IsPressed);
			}
			IsActive=@value;
			return IsActive;
		}
		public virtual bool HasMoved(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext=(__GlobalContext)GlobalContext ;
			
			bool HasMoved=false;
			bool @value=false;
			if(!(State == __globalContext.Visuelembase.Constants2.NullObject))
			{
				@value=(State.MovedForward | State.MovedBackward);
			}
			HasMoved=@value;
			return HasMoved;
		}
		
		/// <summary>
		/// Stores the given references without copying and leaves State and MoveThreshold
		/// untouched; returns false.
		/// </summary>
		public virtual bool Initialize(ElementCounters layout,ChildSlots referenceArea,ChildSlots verticalStartArea,ChildSlots verticalEndArea,ChildSlots horizontalStartArea,ChildSlots horizontalEndArea,bool isLocked, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool Initialize=false;
			Layout=layout;
			ReferenceArea=referenceArea;
			VerticalStartArea=verticalStartArea;
			VerticalEndArea=verticalEndArea;
			HorizontalStartArea=horizontalStartArea;
			HorizontalEndArea=horizontalEndArea;
			IsLocked=isLocked;
			return Initialize;
		}
		/// <summary>
		/// Leaves the outcome flags and edge hits as they are; only the press, hit, drag and
		/// checksum values are cleared.
		/// </summary>
		public virtual void ResetDragState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			State.HitTarget=false;
			State.DragActive=false;
			State.IsPressed=false;
			State.Checksum=((long)0);
		}
		/// <summary>
		/// Returns the code from the last UpdateStateCode without recomputing it.
		/// </summary>
		public virtual short GetStateCode(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{/* VAR */
			short code=((short)0);
			/* END_VAR */
			
			short GetStateCode=((short)0);
			code=((short)StateCode);
			GetStateCode=((short)code);
			return GetStateCode;
		}
		
		/// <summary>
		/// The only place in this class where edge-hit flags are cleared.
		/// </summary>
		public virtual void ResetEdgeHits(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			State.VerticalEndHit=false;
			State.VerticalStartHit=false;
			State.HorizontalStartHit=false;
			State.HorizontalEndHit=false;
		}
		
		/// <summary>
		/// Flags are checked in priority order, so with HorizontalEndHit and DragActive both set
		/// the code is 2, not 5.
		/// </summary>
		public virtual bool UpdateStateCode(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext=(__GlobalContext)GlobalContext ;
			
			bool UpdateStateCode=false;
			bool @value=false;
			if(!(State == __globalContext.Visuelembase.Constants2.NullObject))
			{
				if(State.HorizontalStartHit)
				{
					StateCode=((short)1);
				}
				else if(State.HorizontalEndHit)
				{
					StateCode=((short)2);
				}
				else if(State.VerticalStartHit)
				{
					StateCode=((short)3);
				}
				else if(State.VerticalEndHit)
				{
					StateCode=((short)4);
				}
				else if(State.DragActive)
				{
					StateCode=((short)5);
				}
				else if(State.ReleasedWhileMoved)
				{
					StateCode=((short)6);
				}
				else if(State.ReleasedAfterDrag)
				{
					StateCode=((short)7);
				}
				else
				{
					StateCode=((short)0);
				}
				// True for any nonzero code. When State is NullObject, StateCode keeps its old
				// value and false is returned.
				@value=!(0 == StateCode);
			}
			UpdateStateCode=@value;
			return UpdateStateCode;
		}
		
		public virtual void Tick(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		public virtual bool IsHorizontal(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool IsHorizontal=false;
			// Any Row other than 1 yields false.
			IsHorizontal=(Layout.Row == 1);
			return IsHorizontal;
		}
		public virtual void SnapToEdges(ChildSlots area,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext=(__GlobalContext)GlobalContext ;
			
			// Clears the outcome flags first, so a call that does not move the area leaves none
			// set.
			ResetFlags(GlobalContext);
			// The non-short-circuit & means IsPointInRegion runs even when the threshold is 0 or
			// the handler is locked.
			if(!(MoveThreshold == 0f) & __globalContext.Visuelembase.IsPointInRegion(State.Position,ReferenceArea,GlobalContext) & !IsLocked)
			{
				// Snapshot starts as a deep copy so the edits below leave ReferenceArea unchanged.
				// A position within the area's span sets no flag and leaves the copy as it is; the
				// comparisons are strict, so a position exactly on an edge counts as within.
				State.Snapshot=(ChildSlots) ReferenceArea.__getDeepCopy(GlobalContext);
				if(Layout.Row == 0)
				{
					// X axis: with the area's left X 100, right X 200 and position X 60, Column 0
					// sets MovedBackward and moves the snapshot's right edge to X 100. Position X
					// 250 sets MovedForward and moves its left edge to X 200.
					if(Layout.Column == 0)
					{
						if(State.Position.X < area.Items[__globalContext.Visuelembase.Constants2.CornerTopLeft].X)
						{
							State.MovedBackward=true;
							State.Snapshot.Items[__globalContext.Visuelembase.Constants2.CornerTopRight].X=((short)area.Items[__globalContext.Visuelembase.Constants2.CornerTopLeft].X);
							State.Snapshot.Items[__globalContext.Visuelembase.Constants2.CornerBottomRight].X=((short)area.Items[__globalContext.Visuelembase.Constants2.CornerTopLeft].X);
						}
						else if(area.Items[__globalContext.Visuelembase.Constants2.CornerTopRight].X < State.Position.X)
						{
							State.MovedForward=true;
							State.Snapshot.Items[__globalContext.Visuelembase.Constants2.CornerTopLeft].X=((short)area.Items[__globalContext.Visuelembase.Constants2.CornerTopRight].X);
							State.Snapshot.Items[__globalContext.Visuelembase.Constants2.CornerBottomLeft].X=((short)area.Items[__globalContext.Visuelembase.Constants2.CornerTopRight].X);
						}
					}
					else
					{
						// Same geometry as Column 0, with the forward and backward flags swapped.
						if(State.Position.X < area.Items[__globalContext.Visuelembase.Constants2.CornerTopLeft].X)
						{
							State.MovedForward=true;
							State.Snapshot.Items[__globalContext.Visuelembase.Constants2.CornerTopRight].X=((short)area.Items[__globalContext.Visuelembase.Constants2.CornerTopLeft].X);
							State.Snapshot.Items[__globalContext.Visuelembase.Constants2.CornerBottomRight].X=((short)area.Items[__globalContext.Visuelembase.Constants2.CornerTopLeft].X);
						}
						else if(area.Items[__globalContext.Visuelembase.Constants2.CornerTopRight].X < State.Position.X)
						{
							State.MovedBackward=true;
							State.Snapshot.Items[__globalContext.Visuelembase.Constants2.CornerTopLeft].X=((short)area.Items[__globalContext.Visuelembase.Constants2.CornerTopRight].X);
							State.Snapshot.Items[__globalContext.Visuelembase.Constants2.CornerBottomLeft].X=((short)area.Items[__globalContext.Visuelembase.Constants2.CornerTopRight].X);
						}
					}
				}
				else
				{
					// Y axis: a position above the area's top sets MovedBackward and moves the
					// snapshot's bottom to the area's top; a position below the area's bottom sets
					// MovedForward and moves its top to that bottom.
					if(Layout.Layer == 0)
					{
						if(State.Position.Y < area.Items[__globalContext.Visuelembase.Constants2.CornerTopLeft].Y)
						{
							State.MovedBackward=true;
							State.Snapshot.Items[__globalContext.Visuelembase.Constants2.CornerBottomLeft].Y=((short)area.Items[__globalContext.Visuelembase.Constants2.CornerTopLeft].Y);
							State.Snapshot.Items[__globalContext.Visuelembase.Constants2.CornerBottomRight].Y=((short)area.Items[__globalContext.Visuelembase.Constants2.CornerTopLeft].Y);
						}
						else if(area.Items[__globalContext.Visuelembase.Constants2.CornerBottomLeft].Y < State.Position.Y)
						{
							State.MovedForward=true;
							State.Snapshot.Items[__globalContext.Visuelembase.Constants2.CornerTopLeft].Y=((short)area.Items[__globalContext.Visuelembase.Constants2.CornerBottomLeft].Y);
							State.Snapshot.Items[__globalContext.Visuelembase.Constants2.CornerTopRight].Y=((short)area.Items[__globalContext.Visuelembase.Constants2.CornerBottomLeft].Y);
						}
					}
					else
					{
						// Same geometry as Layer 0, with the forward and backward flags swapped.
						if(State.Position.Y < area.Items[__globalContext.Visuelembase.Constants2.CornerTopLeft].Y)
						{
							State.MovedForward=true;
							State.Snapshot.Items[__globalContext.Visuelembase.Constants2.CornerBottomLeft].Y=((short)area.Items[__globalContext.Visuelembase.Constants2.CornerTopLeft].Y);
							State.Snapshot.Items[__globalContext.Visuelembase.Constants2.CornerBottomRight].Y=((short)area.Items[__globalContext.Visuelembase.Constants2.CornerTopLeft].Y);
						}
						else if(area.Items[__globalContext.Visuelembase.Constants2.CornerBottomLeft].Y < State.Position.Y)
						{
							State.MovedBackward=true;
							State.Snapshot.Items[__globalContext.Visuelembase.Constants2.CornerTopLeft].Y=((short)area.Items[__globalContext.Visuelembase.Constants2.CornerBottomLeft].Y);
							State.Snapshot.Items[__globalContext.Visuelembase.Constants2.CornerTopRight].Y=((short)area.Items[__globalContext.Visuelembase.Constants2.CornerBottomLeft].Y);
						}
					}
				}
			}
		}
	}
}
