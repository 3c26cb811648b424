/*
 * Holds the state types for visualisation elements. They are all built, reset and copied the same
 * way: each constructor calls ResetState, which re-runs __init to set every field to its start
 * value, and __getDeepCopy builds a fresh instance and fills it through __MOVE, which copies most
 * nested objects with their own __getDeepCopy. StepCommand.Apply loads an incoming VisuEvent into
 * a ByteBuffer, fills the matching part of OperationData and sets HasMove, HasScale or HasPoint;
 * Run then maps those points through an IValueAccessor. ObjectTracker.Dispatch applies the
 * resulting move or scale to its ValueState and marks it dirty until ConsumeDirty is called.
 * HistoryBuffer keeps a bounded stack of rectangles, each combined with the one below through
 * IntersectRects.
 */
#pragma warning disable 162

using System;
using System.Diagnostics.CodeAnalysis;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	namespace visuelembase
	{
		/// <summary>
		/// Position and accumulated scale of a tracked element; ObjectTracker changes both through
		/// ApplyOffset, ApplyScaling and Reset.
		/// </summary>
		public class ValueState
		{
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Point;
			/// <summary>
			/// Starts at 1 and is multiplied by RotateScaleData.Factor on each ApplyScaling, so two
			/// scalings by 2 leave it at 4.
			/// </summary>
			public float Scale;
			
			public ValueState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				// Running ResetState here is what creates Point; without it Point would stay null
				// and any offset or scaling would throw on first access.
				this.ResetState(false, false, GlobalContext);
			}
			
			public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				Point = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
				Scale = (float)(1);
			}
			
			/// <summary>
			/// The new instance is first set up by its own constructor and then overwritten field
			/// by field by __MOVE, so the copy never shares Point with the source.
			/// </summary>
			public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				ValueState tmp = new ValueState(GlobalContext);
				tmp.__MOVE(this, GlobalContext);
				return tmp;
			}
			
			public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				ValueState __src = (ValueState)obj;
				// Point is cloned rather than shared, so moving the copy leaves the source's
				// position unchanged.
				Point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__src.Point.__getDeepCopy(GlobalContext);
				Scale = (float)(__src.Scale);
			}
			
			/// <summary>
			/// Re-runs __init whatever retain and inCopy say, so Point becomes a new object and
			/// Scale goes back to 1; the result is false in every case.
			/// </summary>
			public virtual bool ResetState(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				this.__init(GlobalContext);
				bool RETVAL = false;
				
				return RETVAL;
			}
			
			
		}
		
		/// <summary>
		/// Wraps a sample array that starts out null; no array is allocated by __init.
		/// </summary>
		public class SampleBuffer
		{
			public short[] Samples;
			
			public SampleBuffer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				this.ResetState(false, false, GlobalContext);
			}
			
			public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				Samples = null;
			}
			
			public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				SampleBuffer tmp = new SampleBuffer(GlobalContext);
				tmp.__MOVE(this, GlobalContext);
				return tmp;
			}
			
			public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				SampleBuffer __src = (SampleBuffer)obj;
				// Only the array reference is copied, so a deep copy shares its Samples array with
				// the source and writes through either are seen by both.
				Samples = __src.Samples;
			}
			
			public virtual bool ResetState(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				this.__init(GlobalContext);
				bool RETVAL = false;
				
				return RETVAL;
			}
			
			
		}
		
		/// <summary>
		/// Bounded stack of rectangles: Entries holds the slots, TopIndex points at the current top
		/// (-1 when empty) and MaxIndex is the highest index Push may fill.
		/// </summary>
		public class HistoryBuffer
		{
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle[] Entries;
			public short TopIndex;
			public short MaxIndex;
			
			public HistoryBuffer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				this.ResetState(false, false, GlobalContext);
			}
			
			public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				HistoryBuffer __instance = this;
				int __idx;
				// Eleven slots, indexes 0 to 10, matching MaxIndex 10; the loop below gives each
				// slot its own VisuRectangle so CopyTop never meets a null entry.
				__instance.Entries = __ArrayCopy.__CREATE_5(new int[]{(11-0)}, GlobalContext);
				for(__idx = (int)(0);__idx <11; __idx++)
				{
					Entries[__idx] = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
				}
				// -1 marks an empty stack; HasEntries, CopyTop and Push all test against it.
				TopIndex = (short)(-1);
				MaxIndex = (short)(10);
			}
			
			public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				HistoryBuffer tmp = new HistoryBuffer(GlobalContext);
				tmp.__MOVE(this, GlobalContext);
				return tmp;
			}
			
			public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				HistoryBuffer __src = (HistoryBuffer)obj;
				// Copies into the Entries array created by this instance's own constructor instead
				// of replacing it, then takes over both indexes.
				__ArrayCopy.__MOVE(__src.Entries,Entries,GlobalContext);
				TopIndex = (short)(__src.TopIndex);
				MaxIndex = (short)(__src.MaxIndex);
			}
			
			public virtual bool ResetState(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				this.__init(GlobalContext);
				bool RETVAL = false;
				
				return RETVAL;
			}
			
			/// <summary>
			/// True once at least one Push has landed and not been popped, i.e. TopIndex is 0 or
			/// more.
			/// </summary>
			public virtual bool HasEntries(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				bool RETVAL = false;
				bool tmp2 = false;
				
				tmp2 = this.TopIndex > (int)((-1));
				
				
				RETVAL = tmp2;
				return RETVAL;
			}
			
			public virtual void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
			}
			
			/// <summary>
			/// When empty, returns false and leaves target untouched; otherwise target takes the
			/// top rectangle's values through __MOVE, keeping its own object identity, and the
			/// result is true.
			/// </summary>
			public virtual bool CopyTop(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				bool RETVAL = false;
				
				if(this.TopIndex > (int)((-1)))
				{
					((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)target).__MOVE((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)this.Entries[(int)(this.TopIndex)],GlobalContext);
					RETVAL = (bool)(true);
				}
				return RETVAL;
			}
			
			public virtual bool Push(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				bool RETVAL = false;
				
				// When TopIndex already equals MaxIndex (10) the rectangle is dropped and TopIndex
				// stays where it is.
				if(this.TopIndex < (int)(this.MaxIndex))
				{
					// The increment happens before the store, so the new entry lands at the new
					// top; an empty stack moves from -1 to 0.
					this.TopIndex = (short)((int)this.TopIndex + (int)((1)));
					if(this.TopIndex == (int)((0)))
					{
						// The first entry is a private copy of rect, so later changes to the
						// caller's rect do not alter the stack.
						this.Entries[(int)(this.TopIndex)] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rect).__getDeepCopy(GlobalContext);
					}
					else
					{
						// Each later entry is IntersectRects of the entry below and rect; e.g.
						// pushing A then B leaves Entries[0] as a copy of A and Entries[1] as
						// IntersectRects(copy of A, B), and a Pop returns the top to the copy of
						// A.
						this.Entries[(int)(this.TopIndex)] = __globctx.Visuelembase.IntersectRects(Entries[TopIndex-1], rect, GlobalContext);
					}
				}
				return RETVAL;
			}
			
			public virtual bool Pop(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				bool RETVAL = false;
				
				// Only TopIndex moves down; the old entry stays in Entries until the next Push
				// overwrites that slot.
				this.TopIndex = (short)((int)this.TopIndex - (int)((1)));
				return RETVAL;
			}
			
			
		}
		
		/// <summary>
		/// Pairs a ValueState with a dirty flag that each change (offset, scaling, reset) sets and
		/// ConsumeDirty clears.
		/// </summary>
		public class ObjectTracker
		{
			public bool IsDirty;
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueState State;
			
			public ObjectTracker(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				this.ResetState(false, false, GlobalContext);
			}
			
			public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				IsDirty = (bool)(false);
				State = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueState(GlobalContext);
			}
			
			public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				ObjectTracker tmp = new ObjectTracker(GlobalContext);
				tmp.__MOVE(this, GlobalContext);
				return tmp;
			}
			
			public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				ObjectTracker __src = (ObjectTracker)obj;
				IsDirty = (bool)(__src.IsDirty);
				State = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueState)__src.State.__getDeepCopy(GlobalContext);
			}
			
			public virtual bool ResetState(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				this.__init(GlobalContext);
				bool RETVAL = false;
				
				return RETVAL;
			}
			
			/// <summary>
			/// Read-and-clear: after a change the first call returns true and clears IsDirty, later
			/// calls return false until another change sets it again.
			/// </summary>
			public virtual bool ConsumeDirty(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				bool RETVAL = false;
				
				if((bool)this.IsDirty)
				{
					this.IsDirty = (bool)(false);
					RETVAL = (bool)(true);
				}
				
				return RETVAL;
			}
			
			/// <summary>
			/// Adds delta.Target to Point and never reads delta.Origin, so Target must already hold
			/// the offset, as StepCommand.Run leaves it after ComputeDelta. E.g. Point (5,5) with
			/// Target (3,-2) becomes (8,3).
			/// </summary>
			public virtual void ApplyOffset(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.MoveDelta delta, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				this.State.Point.X = (short)((int)((ValueState)this.State).Point.X + (int)((MoveDelta)delta).Target.X);
				this.State.Point.Y = (short)((int)((ValueState)this.State).Point.Y + (int)((MoveDelta)delta).Target.Y);
				this.IsDirty = (bool)(true);
			}
			
			/// <summary>
			/// ResetState rebuilds State through __init, so Point becomes a new object with its
			/// defaults and Scale goes back to 1; IsDirty is then set so the reset is reported like
			/// any other change.
			/// </summary>
			public virtual void Reset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				this.State.ResetState(true, true, GlobalContext);
				this.IsDirty = (bool)(true);
			}
			
			/// <summary>
			/// A move wins: when HasMove is set the scale data is ignored even if HasScale is also
			/// set. With neither flag nothing changes and IsDirty keeps its value.
			/// </summary>
			public virtual void Dispatch(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StepCommand command, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				if((bool)command.HasMove)
				{
					PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.MoveDelta delta = command.Data.Move;
					this.ApplyOffset((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.MoveDelta)delta, GlobalContext);
				}
				else
				{
					if((bool)command.HasScale)
					{
						PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotateScaleData scaling = command.Data.Scale;
						this.ApplyScaling(scaling, GlobalContext);
					}
				}
			}
			
			public virtual void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
			}
			
			/// <summary>
			/// Worked example: Point (100,50), Center (20,10), Pivot (10,10), Factor 2 and Scale 1.
			/// The shift gives Point (110,50); scaling about Center gives X = 20 + (110-20)*2 = 200
			/// and Y = 10 + (50-10)*2 = 90; Scale becomes 2.
			/// </summary>
			public virtual void ApplyScaling(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotateScaleData scaling, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				this.State.Scale = (float)(((ValueState)this.State).Scale * ((RotateScaleData)scaling).Factor);
				// First step: Point is shifted by Center minus Pivot, using the Point value before
				// any scaling.
				this.State.Point.X = (short)((int)((ValueState)this.State).Point.X + (int)((RotateScaleData)scaling).Center.X - (int)((RotateScaleData)scaling).Pivot.X);
				this.State.Point.Y = (short)((int)((ValueState)this.State).Point.Y + (int)((RotateScaleData)scaling).Center.Y - (int)((RotateScaleData)scaling).Pivot.Y);
				// Second step, which depends on the shifted Point above: the offset from Center is
				// multiplied by Factor, turned back into an integer by REAL_TO_INT and added to
				// Center again.
				this.State.Point.X = (short)((int)((RotateScaleData)scaling).Center.X + (int)__ConversionFunctions.REAL_TO_INT((float)((float)((int)((ValueState)this.State).Point.X - (int)((RotateScaleData)scaling).Center.X) * ((RotateScaleData)scaling).Factor)));
				this.State.Point.Y = (short)((int)((RotateScaleData)scaling).Center.Y + (int)__ConversionFunctions.REAL_TO_INT((float)((float)((int)((ValueState)this.State).Point.Y - (int)((RotateScaleData)scaling).Center.Y) * ((RotateScaleData)scaling).Factor)));
				this.IsDirty = (bool)(true);
			}
			
			
		}
		
		/// <summary>
		/// Pair of points for a move. ReadMove fills both; StepCommand.Run then replaces Target
		/// with the ComputeDelta result and Origin with its CloneVisual result.
		/// </summary>
		public class MoveDelta
		{
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Origin;
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Target;
			
			public MoveDelta(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				this.ResetState(false, false, GlobalContext);
			}
			
			public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				Origin = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
				Target = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			}
			
			public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				MoveDelta tmp = new MoveDelta(GlobalContext);
				tmp.__MOVE(this, GlobalContext);
				return tmp;
			}
			
			public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				MoveDelta __src = (MoveDelta)obj;
				// Both points are cloned, so the copy and the source can be remapped independently
				// by Run.
				Origin = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__src.Origin.__getDeepCopy(GlobalContext);
				Target = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__src.Target.__getDeepCopy(GlobalContext);
			}
			
			public virtual bool ResetState(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				this.__init(GlobalContext);
				bool RETVAL = false;
				
				return RETVAL;
			}
			
			
		}
		
		/// <summary>
		/// Decodes one VisuEvent into Data and sets the flags that say which part of Data is
		/// filled. Apply, directly or through Execute, has to run before Run, because Run only acts
		/// on the part named by the first set flag among HasMove, HasScale and HasPoint.
		/// </summary>
		public class StepCommand
		{
			public short Index;
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OperationData Data;
			public bool HasMove;
			public bool HasScale;
			public bool HasPoint;
			public bool IsDone;
			public bool HasAngle;
			public bool IsBusy;
			/// <summary>
			/// Set by Apply from info.Flags through DWORD_TO_DINT before anything else is checked.
			/// </summary>
			public int Value;
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent Info;
			
			public StepCommand(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				this.ResetState(false, false, GlobalContext);
			}
			
			public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				Index = (short)(0);
				// A fresh OperationData gives every Read method its own nested objects to assign
				// into.
				Data = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OperationData(GlobalContext);
				HasMove = (bool)(false);
				HasScale = (bool)(false);
				HasPoint = (bool)(false);
				IsDone = (bool)(false);
				HasAngle = (bool)(false);
				IsBusy = (bool)(false);
				Value = (int)(0);
				Info = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent(GlobalContext);
			}
			
			public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				StepCommand tmp = new StepCommand(GlobalContext);
				tmp.__MOVE(this, GlobalContext);
				return tmp;
			}
			
			public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				StepCommand __src = (StepCommand)obj;
				Index = (short)(__src.Index);
				Data = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OperationData)__src.Data.__getDeepCopy(GlobalContext);
				HasMove = (bool)(__src.HasMove);
				HasScale = (bool)(__src.HasScale);
				HasPoint = (bool)(__src.HasPoint);
				IsDone = (bool)(__src.IsDone);
				HasAngle = (bool)(__src.HasAngle);
				IsBusy = (bool)(__src.IsBusy);
				Value = (int)(__src.Value);
				// Info is shared by reference, unlike Data, which is cloned; a copied command and
				// its source see the same event object.
				Info = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)__src.Info;
			}
			
			public virtual bool ResetState(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				this.__init(GlobalContext);
				bool RETVAL = false;
				
				return RETVAL;
			}
			
			/// <summary>
			/// Has an empty body, so the header branches in Apply read nothing from the buffer and
			/// only change flags.
			/// </summary>
			public virtual void ReadHeader(long sequence, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ByteBuffer buffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
			}
			
			/// <summary>
			/// Reads two values in order: the first becomes Data.Move.Origin and the second
			/// Data.Move.Target, each turned into a point by ext.
			/// </summary>
			public virtual void ReadMove(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ByteBuffer buffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				bool readError = false;
				long raw = 0;
				BoolWrapper __dataOK = new BoolWrapper(false);
				
				long __dataPtr = buffer.ReadLong(__dataOK, GlobalContext);
				// The flag ReadLong leaves in the wrapper is used as the error flag: the point is
				// stored only when it is false.
				readError = __dataOK.value;
				// Keeps only the low 32 bits, as a non-negative value; e.g. a read of -1 gives
				// 4294967295.
				raw = __dataPtr & 0xffffffffL;
				if(!(bool)readError)
				{
					this.Data.Move.Origin = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__globctx.Visuelembase.ext(raw, GlobalContext);
				}
				
				BoolWrapper __dataOK_0 = new BoolWrapper(false);
				
				long __dataPtr_0 = buffer.ReadLong(__dataOK_0, GlobalContext);
				readError = __dataOK_0.value;
				raw = __dataPtr_0 & 0xffffffffL;
				if(!(bool)readError)
				{
					this.Data.Move.Target = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__globctx.Visuelembase.ext(raw, GlobalContext);
				}
				
				// HasMove depends on the flag of the second read, since readError was overwritten
				// by it.
				if(!(bool)readError)
				{
					this.HasMove = (bool)(true);
				}
			}
			
			/// <summary>
			/// Deep copies origin and target first, so the caller's points are never changed. It
			/// adds them, maps the sum and origin through accessor.CloneVisual, and returns the
			/// mapped sum minus the mapped origin. E.g. origin (10,20) and target (5,-3) give sum
			/// (15,17); if CloneVisual returned its input unchanged, the result would be (5,-3).
			/// </summary>
			public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ComputeDelta(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint origin, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint target, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IValueAccessor accessor, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				origin = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)origin).__getDeepCopy(GlobalContext);
				target = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)target).__getDeepCopy(GlobalContext);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint RESULT = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sum = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
				
				sum.X = (short)((int)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)origin).X + (int)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)target).X);
				sum.Y = (short)((int)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)origin).Y + (int)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)target).Y);
				// Mapping the sum and the origin separately and then subtracting gives the
				// displacement as the accessor sees it, not the raw target.
				sum = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)accessor.CloneVisual(sum, GlobalContext);
				origin = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)accessor.CloneVisual((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)origin, GlobalContext);
				RESULT.X = (short)((int)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)sum).X - (int)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)origin).X);
				RESULT.Y = (short)((int)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)sum).Y - (int)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)origin).Y);
				return RESULT;
			}
			
			/// <summary>
			/// Reads four values in fixed order: Center, Pivot, Factor, then one value packing
			/// Angle and Rotation. A failed read leaves that field at its previous value.
			/// </summary>
			public virtual void ReadScale(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ByteBuffer buffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				bool readError = false;
				long raw = 0;
				int word = (int)0;
				BoolWrapper __dataOK = new BoolWrapper(false);
				
				long __dataPtr = buffer.ReadLong(__dataOK, GlobalContext);
				readError = __dataOK.value;
				raw = __dataPtr & 0xffffffffL;
				if(!(bool)readError)
				{
					this.Data.Scale.Center = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__globctx.Visuelembase.ext(raw, GlobalContext);
				}
				
				BoolWrapper __dataOK_0 = new BoolWrapper(false);
				
				long __dataPtr_0 = buffer.ReadLong(__dataOK_0, GlobalContext);
				readError = __dataOK_0.value;
				raw = __dataPtr_0 & 0xffffffffL;
				if(!(bool)readError)
				{
					this.Data.Scale.Pivot = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__globctx.Visuelembase.ext(raw, GlobalContext);
				}
				
				BoolWrapper __dataOK_1 = new BoolWrapper(false);
				
				long __dataPtr_1 = buffer.ReadLong(__dataOK_1, GlobalContext);
				readError = __dataOK_1.value;
				raw = __dataPtr_1 & 0xffffffffL;
				if(!(bool)readError)
				{
					// Factor is 16.16 fixed point: raw 98304 (0x18000) gives 1.5 and 65536 gives
					// 1.
					this.Data.Scale.Factor = (float)((float)raw / 65536d);
				}
				
				BoolWrapper __dataOK_2 = new BoolWrapper(false);
				
				long __dataPtr_2 = buffer.ReadLong(__dataOK_2, GlobalContext);
				readError = __dataOK_2.value;
				raw = __dataPtr_2 & 0xffffffffL;
				if(!(bool)readError)
				{
					// The low 16 bits are Angle in steps of 1/65536 of a full turn: 16384 gives 90
					// degrees.
					word = (int)__ConversionFunctions.DWORD_TO_WORD(raw & 0xffffL) & 0xffff;
					this.Data.Scale.Angle = (float)((float)__ConversionFunctions.WORD_TO_DWORD(word) * 360d / 65536d);
					// The high 16 bits are Rotation on the same scale; e.g. raw 0x80004000 gives
					// Rotation 180 and Angle 90.
					word = (int)__ConversionFunctions.DWORD_TO_WORD(raw >> 16) & 0xffff;
					this.Data.Scale.Rotation = (float)((float)__ConversionFunctions.WORD_TO_DWORD(word) * 360d / 65536d);
				}
				
				// HasScale depends on the flag of the fourth read only.
				if(!(bool)readError)
				{
					this.HasScale = (bool)(true);
				}
			}
			
			/// <summary>
			/// Reads three values in order: First and Second as points through ext, then Ticks as
			/// an unsigned 32-bit count.
			/// </summary>
			public virtual void ReadPoint(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ByteBuffer buffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				bool readError = false;
				long raw = 0;
				BoolWrapper __dataOK = new BoolWrapper(false);
				
				long __dataPtr = buffer.ReadLong(__dataOK, GlobalContext);
				readError = __dataOK.value;
				raw = __dataPtr & 0xffffffffL;
				if(!(bool)readError)
				{
					this.Data.Point.First = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__globctx.Visuelembase.ext(raw, GlobalContext);
				}
				
				BoolWrapper __dataOK_0 = new BoolWrapper(false);
				
				long __dataPtr_0 = buffer.ReadLong(__dataOK_0, GlobalContext);
				readError = __dataOK_0.value;
				raw = __dataPtr_0 & 0xffffffffL;
				if(!(bool)readError)
				{
					this.Data.Point.Second = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__globctx.Visuelembase.ext(raw, GlobalContext);
				}
				
				BoolWrapper __dataOK_1 = new BoolWrapper(false);
				
				long __dataPtr_1 = buffer.ReadLong(__dataOK_1, GlobalContext);
				readError = __dataOK_1.value;
				raw = __dataPtr_1 & 0xffffffffL;
				if(!(bool)readError)
				{
					// Ticks stays within 0 to 4294967295 because of the 32-bit mask.
					this.Data.Point.Ticks = __ConversionFunctions.DWORD_TO_UDINT(raw) & 0xffffffffL;
				}
				
				if(!(bool)readError)
				{
					this.HasPoint = (bool)(true);
				}
			}
			
			/// <summary>
			/// Runs Apply with this command's own Index and Info, so those two fields must be set
			/// before calling.
			/// </summary>
			public virtual void Execute(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent __param_in_0 = Info;
				Apply((short)Index, __param_in_0, GlobalContext);
			}
			
			/// <summary>
			/// Loads info.Data into a fresh ByteBuffer and picks a Read method by info.Source.
			/// Nothing is read when info.Data equals NullObject, but Value is still updated.
			/// </summary>
			public virtual void Apply(short index, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ByteBuffer buffer = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ByteBuffer(GlobalContext);
				short mode = 0;
				
				Value = __ConversionFunctions.DWORD_TO_DINT(info.Flags);
				if(!(info.Data == __globctx.Visuelembase.Constants2.NullObject))
				{
					// Index 4 selects buffer mode 0; any other index selects mode 1.
					if(index == 4)
					{
						mode = (short)((0));
					}
					else
					{
						mode = (short)((1));
					}
					
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent __param_in_0 = info;
					long raw = 0;
					// The length or position value passed to Initialize comes from fby applied to
					// the same event.
					raw = __globctx.Visuelembase.fby(__param_in_0, GlobalContext);
					buffer.Initialize(info.Data, raw, mode, GlobalContext);
					// IsBusy stays true after the scale and move branches and for any source not
					// matched below; only the point and header branches clear it again.
					IsBusy = (bool)(true);
					if(info.Source == __globctx.Cmpvisuhandler.EventKind.bks)
					{
						PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ByteBuffer reader = buffer;
						ReadScale(reader, GlobalContext);
					}
					else
					{
						if(info.Source == __globctx.Cmpvisuhandler.EventKind.bkt)
						{
							PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ByteBuffer reader_0 = buffer;
							ReadMove(reader_0, GlobalContext);
						}
						else
						{
							if(info.Source == __globctx.Cmpvisuhandler.EventKind.bku)
							{
								PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ByteBuffer reader_1 = buffer;
								ReadPoint(reader_1, GlobalContext);
								IsBusy = (bool)(false);
							}
							else
							{
								if(info.Source == __globctx.Cmpvisuhandler.EventKind.bno || info.Source == __globctx.Cmpvisuhandler.EventKind.bnp)
								{
									PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ByteBuffer reader_2 = buffer;
									ReadHeader(info.Sequence, reader_2, GlobalContext);
									// The bno and bnp sources finish the command: IsDone is set
									// and nothing is decoded, since ReadHeader has an empty body.
									IsDone = (bool)(true);
									IsBusy = (bool)(false);
								}
								else
								{
									if(info.Source == __globctx.Cmpvisuhandler.EventKind.bnq || info.Source == __globctx.Cmpvisuhandler.EventKind.bnr)
									{
										PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ByteBuffer reader_3 = buffer;
										ReadHeader(info.Sequence, reader_3, GlobalContext);
										// The bnq and bnr sources set HasAngle instead of IsDone;
										// like the other header branch, they decode nothing.
										HasAngle = (bool)(true);
										IsBusy = (bool)(false);
									}
								}
							}
						}
					}
				}
			}
			
			/// <summary>
			/// Only the first set flag, in the order HasMove, HasScale, HasPoint, is handled; a
			/// command with no flag set is left unchanged.
			/// </summary>
			public virtual void Run(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IValueAccessor accessor, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				if(this.HasMove)
				{
					// Target must be replaced before Origin: ComputeDelta needs the unmapped
					// Origin, which is only mapped through CloneVisual on the next line.
					this.Data.Move.Target = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)ComputeDelta(Data.Move.Origin, Data.Move.Target, accessor, GlobalContext);
					this.Data.Move.Origin = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IValueAccessor)accessor).CloneVisual((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)Data.Move.Origin, GlobalContext);
				}
				else
				{
					if(this.HasScale)
					{
						// For scaling, Center and Pivot are each mapped on their own; no
						// difference is taken, unlike the move and point cases.
						this.Data.Scale.Center = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IValueAccessor)accessor).CloneVisual((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)Data.Scale.Center, GlobalContext);
						this.Data.Scale.Pivot = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IValueAccessor)accessor).CloneVisual((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)Data.Scale.Pivot, GlobalContext);
					}
					else
					{
						if(this.HasPoint)
						{
							// Same order as the move case: Second becomes the delta computed from
							// the unmapped First, and only then is First mapped.
							this.Data.Point.Second = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)ComputeDelta(Data.Point.First, Data.Point.Second, accessor, GlobalContext);
							this.Data.Point.First = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IValueAccessor)accessor).CloneVisual((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)Data.Point.First, GlobalContext);
						}
					}
				}
			}
			
			
		}
		
		/// <summary>
		/// One slot per operation kind. Each Read method in StepCommand fills only its own slot,
		/// and the other slots keep their __init values.
		/// </summary>
		public class OperationData
		{
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.MoveDelta Move;
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotateScaleData Scale;
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionData Point;
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ItemList2 Anchor1;
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ItemList2 Anchor2;
			
			public OperationData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				this.ResetState(false, false, GlobalContext);
			}
			
			public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				Move = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.MoveDelta(GlobalContext);
				Scale = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotateScaleData(GlobalContext);
				Point = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionData(GlobalContext);
				Anchor1 = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ItemList2(GlobalContext);
				Anchor2 = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ItemList2(GlobalContext);
			}
			
			public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				OperationData tmp = new OperationData(GlobalContext);
				tmp.__MOVE(this, GlobalContext);
				return tmp;
			}
			
			public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				OperationData __src = (OperationData)obj;
				// Every part is cloned, so a copied OperationData shares no points with the
				// source.
				Move = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.MoveDelta)__src.Move.__getDeepCopy(GlobalContext);
				Scale = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotateScaleData)__src.Scale.__getDeepCopy(GlobalContext);
				Point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionData)__src.Point.__getDeepCopy(GlobalContext);
				Anchor1 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ItemList2)__src.Anchor1.__getDeepCopy(GlobalContext);
				Anchor2 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ItemList2)__src.Anchor2.__getDeepCopy(GlobalContext);
			}
			
			public virtual bool ResetState(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				this.__init(GlobalContext);
				bool RETVAL = false;
				
				return RETVAL;
			}
			
			
		}
		
		/// <summary>
		/// Parameters of a scaling step: Center and Pivot drive the shift and scaling in
		/// ObjectTracker.ApplyScaling, Factor is the multiplier, and Angle and Rotation are decoded
		/// in degrees.
		/// </summary>
		public class RotateScaleData
		{
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Pivot;
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Center;
			public float Factor;
			public float Angle;
			public float Rotation;
			
			public RotateScaleData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				this.ResetState(false, false, GlobalContext);
			}
			
			public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				Pivot = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
				Center = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
				// Factor starts at 0, not 1 like ValueState.Scale; a scaling applied with this
				// default would move the point onto Center and set Scale to 0.
				Factor = (float)(0);
				Angle = (float)(0);
				Rotation = (float)(0);
			}
			
			public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				RotateScaleData tmp = new RotateScaleData(GlobalContext);
				tmp.__MOVE(this, GlobalContext);
				return tmp;
			}
			
			public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				RotateScaleData __src = (RotateScaleData)obj;
				Pivot = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__src.Pivot.__getDeepCopy(GlobalContext);
				Center = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__src.Center.__getDeepCopy(GlobalContext);
				Factor = (float)(__src.Factor);
				Angle = (float)(__src.Angle);
				Rotation = (float)(__src.Rotation);
			}
			
			public virtual bool ResetState(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				this.__init(GlobalContext);
				bool RETVAL = false;
				
				return RETVAL;
			}
			
			
		}
		
		/// <summary>
		/// Two points and an unsigned tick count, filled by StepCommand.ReadPoint; Run turns Second
		/// into a delta from First.
		/// </summary>
		public class PositionData
		{
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint First;
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Second;
			public long Ticks;
			
			public PositionData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				this.ResetState(false, false, GlobalContext);
			}
			
			public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				First = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
				Second = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
				Ticks = (long)(0);
			}
			
			public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				PositionData tmp = new PositionData(GlobalContext);
				tmp.__MOVE(this, GlobalContext);
				return tmp;
			}
			
			public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				PositionData __src = (PositionData)obj;
				First = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__src.First.__getDeepCopy(GlobalContext);
				Second = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__src.Second.__getDeepCopy(GlobalContext);
				Ticks = (long)(__src.Ticks);
			}
			
			public virtual bool ResetState(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				this.__init(GlobalContext);
				bool RETVAL = false;
				
				return RETVAL;
			}
			
			
		}
		
		/// <summary>
		/// Holds a Level and a fixed array of six ElementState4 items.
		/// </summary>
		public class ItemList2
		{
			public short Level;
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4[] Items;
			
			public ItemList2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				this.ResetState(false, false, GlobalContext);
			}
			
			public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				Level = (short)(0);
				// Six slots, indexes 0 to 5, each given its own ElementState4 below so no slot is
				// null after construction.
				Items = __ArrayCopy.__CREATE_6(new int[]{(6-0)}, GlobalContext);
				Items[0] = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4(GlobalContext);
				Items[1] = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4(GlobalContext);
				Items[2] = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4(GlobalContext);
				Items[3] = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4(GlobalContext);
				Items[4] = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4(GlobalContext);
				Items[5] = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4(GlobalContext);
			}
			
			public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				__GlobalContext __globctx = (__GlobalContext)GlobalContext;
				ItemList2 tmp = new ItemList2(GlobalContext);
				tmp.__MOVE(this, GlobalContext);
				return tmp;
			}
			
			public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				ItemList2 __src = (ItemList2)obj;
				Level = (short)(__src.Level);
				// Items are copied into this instance's existing array instead of replacing it, as
				// in HistoryBuffer.
				__ArrayCopy.__MOVE(__src.Items,Items,GlobalContext);
			}
			
			public virtual bool ResetState(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
			{
				this.__init(GlobalContext);
				bool RETVAL = false;
				
				return RETVAL;
			}
			
			
		}
		
	}
}
#pragma warning restore 162
