/*
 * Defines two state records, ElementState and ElementFlags, and ElementController, which moves an
 * index along a chain of elements. Initialize ties the controller to a ClientData2 element and an
 * ElementCollection whose Level bounds the index. Process then runs a step machine: state 0 sets
 * the boundary flags, state 1 walks the index down through Navigate, and state 2 walks it up
 * through Evaluate, with Finish called once the walk ends. SyncState writes the controller state
 * into the shared Visuelembase.Gji fields after saving the earlier values, and Restore puts them
 * back. Acquire and Unbind claim and release the shared ElementBinding.IsBound flag. In this class
 * GetState, GetMode, HasPending and IsBlocked return fixed values, and SetStep, SetIndex, Commit
 * and Unlock do nothing.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
#pragma warning restore 109

		#region Types

		/// <summary>
		/// __init makes IsActive true, sets every number to zero and creates a new Handler and
		/// Flags. __MOVE deep-copies Handler and Flags and copies all other fields by value, so it
		/// throws if either object is null in the source.
		/// </summary>
		public class ElementState
		{
			
			
			public ElementState(IGlobalContext GlobalContext)
			{
				__GlobalContext globalContext = (__GlobalContext)GlobalContext;
				this.Reset(false,false,GlobalContext);
			}
			public virtual object __getDeepCopy(IGlobalContext GlobalContext)
			{
				__GlobalContext globalContext = (__GlobalContext)GlobalContext;
ElementState temp = new ElementState(GlobalContext);
temp.__MOVE(this, GlobalContext);
return temp;
			}
			public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
			{
				ElementState temp = (ElementState)obj;
				this.IsActive = temp.IsActive;
				this.Ticks = temp.Ticks;
				this.Handler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)temp.Handler.__getDeepCopy(GlobalContext);
				this.Level = temp.Level;
				this.IsLocked = temp.IsLocked;
				this.Low = temp.Low;
				this.High = temp.High;
				this.FirstValue = temp.FirstValue;
				this.SecondValue = temp.SecondValue;
				this.Flags = (ElementFlags)temp.Flags.__getDeepCopy(GlobalContext);
				return;
			}
			public virtual bool Reset(bool retain,bool inCopyCode, IGlobalContext GlobalContext)
			{
				__init(GlobalContext);
			bool Reset = default(bool);
				return Reset;
			}
			public virtual void __init(IGlobalContext GlobalContext)
			{
				__GlobalContext globalContext = (__GlobalContext)GlobalContext;
				this.IsActive = true;
				this.Ticks = 0L;
				this.Handler = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
				this.Level = 0;
				this.IsLocked = false;
				this.Low = 0;
				this.High = 0;
				this.FirstValue = 0L;
				this.SecondValue = 0L;
				this.Flags = new ElementFlags(GlobalContext);
				return;
			}
			
			public bool IsActive;
			
			public long Ticks;
			
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Handler;
			
			public short Level;
			
			public bool IsLocked;
			
			public short Low;
			
			public short High;
			
			public long FirstValue;
			
			public long SecondValue;
			
			public ElementFlags Flags;
		}
		
		
		/// <summary>
		/// Holds only value fields, so __MOVE is a plain field copy and copies never share state.
		/// </summary>
		public class ElementFlags
		{
			
			
			public ElementFlags(IGlobalContext GlobalContext)
			{
				__GlobalContext globalContext = (__GlobalContext)GlobalContext;
				this.Reset(false,false,GlobalContext);
			}
			public virtual object __getDeepCopy(IGlobalContext GlobalContext)
			{
				__GlobalContext globalContext = (__GlobalContext)GlobalContext;
ElementFlags temp = new ElementFlags(GlobalContext);
temp.__MOVE(this, GlobalContext);
return temp;
			}
			public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
			{
				ElementFlags temp = (ElementFlags)obj;
				this.Level = temp.Level;
				this.IsLocked = temp.IsLocked;
				this.Phase = temp.Phase;
				this.IsPending = temp.IsPending;
				return;
			}
			public virtual bool Reset(bool retain,bool inCopyCode, IGlobalContext GlobalContext)
			{
				__init(GlobalContext);
			bool Reset = default(bool);
				return Reset;
			}
			public virtual void __init(IGlobalContext GlobalContext)
			{
				__GlobalContext globalContext = (__GlobalContext)GlobalContext;
				this.Level = 0;
				this.IsLocked = false;
				this.Phase = 0;
				this.IsPending = false;
				return;
			}
			
			public short Level;
			
			public bool IsLocked;
			
			public short Phase;
			
			public bool IsPending;
		}
		
		
		
		
		
		/// <summary>
		/// Every command-style bool method here returns false and Step returns 0; only the query
		/// methods return meaningful values.
		/// </summary>
		public class ElementController
		{
			
			
			public ElementController(IGlobalContext GlobalContext)
			{
				__GlobalContext globalContext = (__GlobalContext)GlobalContext;
				this.Reset(false,false,GlobalContext);
			}
			/// <summary>
			/// Elements, Element and Data stay null until Initialize runs, and IsVisible starts as
			/// true.
			/// </summary>
			public virtual void __init(IGlobalContext GlobalContext)
			{
				__GlobalContext globalContext = (__GlobalContext)GlobalContext;
				this.Elements = null;
				this.Element = null;
				this.ItemCount = 0;
				this.Data = null;
				this.Kind = 0;
				this.IsSelected = false;
				this.IsVisible = true;
				this.IsFirst = false;
				this.IsLast = false;
				this.SavedActive = false;
				this.SavedPending = false;
				return;
			}
			public virtual object __getDeepCopy(IGlobalContext GlobalContext)
			{
				__GlobalContext globalContext = (__GlobalContext)GlobalContext;
ElementController temp = new ElementController(GlobalContext);
temp.__MOVE(this, GlobalContext);
return temp;
			}
			/// <summary>
			/// Elements, Element and Data are copied as references, so the copy works on the same
			/// collection, client data and state record.
			/// </summary>
			public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
			{
				ElementController temp = (ElementController)obj;
				this.Elements = temp.Elements;
				this.Element = temp.Element;
				this.ItemCount = temp.ItemCount;
				this.Data = temp.Data;
				this.Kind = temp.Kind;
				this.IsSelected = temp.IsSelected;
				this.IsVisible = temp.IsVisible;
				this.IsFirst = temp.IsFirst;
				this.IsLast = temp.IsLast;
				this.SavedActive = temp.SavedActive;
				this.SavedPending = temp.SavedPending;
				return;
			}
			public virtual bool Reset(bool retain,bool inCopyCode, IGlobalContext GlobalContext)
			{
				__init(GlobalContext);
			bool Reset = default(bool);
				return Reset;
			}
			/// <summary>
			/// Only IsSelected changes; GetActive reads it back and Unbind checks it.
			/// </summary>
			public virtual bool SetActive(bool active, IGlobalContext GlobalContext)
			{
			bool SetActive = default(bool);
				this.IsSelected = active;
				return SetActive;
			}
			/// <summary>
			/// In state 0 the shared flags are cleared. They are saved first only when gjk is true,
			/// so a second idle call does not overwrite the saved pair with false values. In any
			/// other state the index is published in gjj, gjk is set, and dij records whether the
			/// state is 1. ejy is set true when the state is 1 and IsLast is false, or when the
			/// state is 2; otherwise ejy is left as it was. gjl and gjm copy IsFirst and IsLast.
			/// </summary>
			public virtual bool SyncState(short index, IGlobalContext GlobalContext)
			{
				__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			bool SyncState = default(bool);
			bool isStepActive = default(bool);
			bool isStepFinished = default(bool);
				if (GetState( GlobalContext) == 0)
				{
					if (globalContext.Visuelembase.Gji.gjk)
					{
						this.SavedActive = globalContext.Visuelembase.Gji.gjk;
						this.SavedPending = globalContext.Visuelembase.Gji.ejy;
					}
					globalContext.Visuelembase.Gji.gjk = false;
					globalContext.Visuelembase.Gji.ejy = false;
				}
				else
				{
					isStepActive = GetState( GlobalContext) == 1;
					isStepFinished = GetState( GlobalContext) == 2;
					globalContext.Visuelembase.Gji.gjj = index;
					globalContext.Visuelembase.Gji.gjk = true;
					globalContext.Visuelembase.Gji.dij = isStepActive;
					// && binds more tightly than ||, so this reads as (isStepActive && !IsLast) ||
					// isStepFinished.
					if (isStepActive && !(this.IsLast) || isStepFinished)
					{
						globalContext.Visuelembase.Gji.ejy = true;
					}
					globalContext.Visuelembase.Gji.gjl = this.IsFirst;
					globalContext.Visuelembase.Gji.gjm = this.IsLast;
				}
				return SyncState;
			}
			public virtual bool Commit(bool active, IGlobalContext GlobalContext)
			{
			bool Commit = default(bool);
				return Commit;
			}
			public virtual bool Unlock(bool force, IGlobalContext GlobalContext)
			{
			bool Unlock = default(bool);
				return Unlock;
			}
			public virtual bool HasPending(IGlobalContext GlobalContext)
			{
			bool HasPending = default(bool);
			bool pending = default(bool);
				pending = false;
				HasPending = pending;
				return HasPending;
			}
			/// <summary>
			/// With clear set, gjj becomes 0 and gjk becomes false while ejy is left alone. Without
			/// it, the gjk and ejy values saved by SyncState are written back, so SyncState must
			/// have run first to save anything but false.
			/// </summary>
			public virtual bool Restore(bool clear, IGlobalContext GlobalContext)
			{
				__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			bool Restore = default(bool);
				if (clear)
				{
					globalContext.Visuelembase.Gji.gjj = 0;
					globalContext.Visuelembase.Gji.gjk = false;
				}
				else
				{
					globalContext.Visuelembase.Gji.gjk = this.SavedActive;
					globalContext.Visuelembase.Gji.ejy = this.SavedPending;
				}
				return Restore;
			}
			/// <summary>
			/// The input is first cut to its low 32 bits, so 0x100000005 becomes 5. In states 1 and
			/// 2, mode 1 replaces the value with 4, mode 2 with 50, and any other mode keeps the
			/// cut input; the GetFlags bits are then ORed in. For example, state 1, Kind 1 and mode
			/// 2 give 50 | 64 = 114.
			/// </summary>
			public virtual long MaskFlags(long flags, IGlobalContext GlobalContext)
			{
			long MaskFlags = default(long);
				MaskFlags = (long)(flags & 4294967295u);
				if (GetState( GlobalContext) == 1 || GetState( GlobalContext) == 2)
				{
					if (GetMode( GlobalContext) == 1)
					{
						MaskFlags = 4L;
					}
					else if (GetMode( GlobalContext) == 2)
					{
						MaskFlags = 50L;
					}
					MaskFlags = (long)((MaskFlags | GetFlags( GlobalContext)) & 4294967295u);
				}
				return MaskFlags;
			}
			/// <summary>
			/// Returns true when the shared binding was already taken by any controller. Otherwise
			/// it claims the binding, sets IsSelected and returns false, so false means this call
			/// took it.
			/// </summary>
			public virtual bool Acquire(IGlobalContext GlobalContext)
			{
				__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			bool Acquire = default(bool);
				Acquire = false;
				if (globalContext.Visuelems.ElementBinding.IsBound)
				{
					Acquire = true;
				}
				else
				{
					globalContext.Visuelems.ElementBinding.IsBound = true;
				SetActive(true, GlobalContext);
				}
				return Acquire;
			}
			public virtual short Step(IGlobalContext GlobalContext)
			{
			short Step = default(short);
				// The non-short-circuit | always calls GetState twice.
				if (GetState( GlobalContext) == 1 | GetState( GlobalContext) == 2)
				{
					// The index passed on is mode + 1.
					SetIndex((short) (GetMode( GlobalContext) + 1), GlobalContext);
				}
				else
				{
					this.IsFirst = false;
					this.IsLast = false;
				}
				return Step;
			}
			/// <summary>
			/// Resets step and index to 0 and unlocks without force; Process and Update both end a
			/// run through this method.
			/// </summary>
			public virtual bool Finish(IGlobalContext GlobalContext)
			{
			bool Finish = default(bool);
				SetStep(0, GlobalContext);
				SetIndex(0, GlobalContext);
				Unlock(false, GlobalContext);
				return Finish;
			}
			public virtual short GetState(IGlobalContext GlobalContext)
			{
			short GetState = default(short);
			short state = default(short);
				state = 0;
				GetState = state;
				return GetState;
			}
			public virtual bool SetStep(short step, IGlobalContext GlobalContext)
			{
			bool SetStep = default(bool);
				return SetStep;
			}
			/// <summary>
			/// element must be non-null, because ItemCount is read from element.Info.ItemCount. The
			/// element counts as visible only when both IsClientDataReady and ClientScrollsByTouch return true.
			/// </summary>
			public virtual bool Initialize(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 element, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCollection elements, ElementState data, short kind, IGlobalContext GlobalContext)
			{
				__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			bool Initialize = default(bool);
				this.Element = element;
				this.Elements = elements;
				this.Kind = kind;
				this.Data = data;
				// ItemCount is read once here, so GetCount does not see later changes to
				// Element.Info.ItemCount.
				this.ItemCount = this.Element.Info.ItemCount;
				this.IsVisible = globalContext.Visuelembase.IsClientDataReady( this.Element, GlobalContext) && globalContext.Visuelembase.ClientScrollsByTouch( this.Element, GlobalContext);
				return Initialize;
			}
			/// <summary>
			/// Returns the current state unless the mode is 2; then it returns 0 and sets finished,
			/// which makes Process call Finish.
			/// </summary>
			public virtual short Evaluate(PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper finished, IGlobalContext GlobalContext)
			{
			short Evaluate = default(short);
				Evaluate = GetState( GlobalContext);
				if (GetMode( GlobalContext) == 2)
				{
					Evaluate = 0;
					finished.value = true;
				}
				return Evaluate;
			}
			public virtual short GetMode(IGlobalContext GlobalContext)
			{
			short GetMode = default(short);
			short mode = default(short);
				mode = 0;
				GetMode = mode;
				return GetMode;
			}
			public virtual bool GetVisible(IGlobalContext GlobalContext)
			{
			bool GetVisible = default(bool);
			bool visible = default(bool);
				visible = this.IsVisible;
				GetVisible = visible;
				return GetVisible;
			}
			/// <summary>
			/// Elements.Level is read only when HasPending is true; when Elements.Level is 1 or
			/// less, step and index are reset and nothing else happens. State 0 marks the
			/// boundaries and enters step 1, but goes straight to step 2 if GetNext finds no
			/// element. States 1 and 2 pass wrapper objects so Navigate and Evaluate can return a
			/// finished flag, and a true flag ends the run through Finish.
			/// </summary>
			public virtual bool Process(short index, IGlobalContext GlobalContext)
			{
			bool Process = default(bool);
			bool finished = default(bool);
			short nextStep = default(short);
				if (!(HasPending( GlobalContext)) || Elements.Level <= 1)
				{
					SetStep(0, GlobalContext);
					SetIndex(0, GlobalContext);
					return Process;
				}
				if (GetState( GlobalContext) == 0)
				{
					SetBoundary(index, GlobalContext);
					SetStep(1, GlobalContext);
					// This runs after SetStep(1), so GetNext sees whatever state GetState reports
					// after that call.
					if (GetNext(index, GlobalContext) == -1)
					{
						SetStep(2, GlobalContext);
					}
				}
				else if (GetState( GlobalContext) == 1)
				{
					ShortWrapper indexRef = new ShortWrapper(index);
					BoolWrapper finishedRef = new BoolWrapper(finished);
					nextStep = Navigate(indexRef, finishedRef, GlobalContext);
					index = indexRef.value;
					finished = finishedRef.value;
					SetStep(nextStep, GlobalContext);
				}
				else if (GetState( GlobalContext) == 2)
				{
					BoolWrapper evaluatedRef = new BoolWrapper(finished);
					nextStep = Evaluate(evaluatedRef, GlobalContext);
					finished = evaluatedRef.value;
					SetStep(nextStep, GlobalContext);
				}
				if (finished)
				{
					Finish(GlobalContext);
				}
				return Process;
			}
			public virtual bool SetIndex(short index, IGlobalContext GlobalContext)
			{
			bool SetIndex = default(bool);
				return SetIndex;
			}
			public virtual int GetCount(IGlobalContext GlobalContext)
			{
			int GetCount = default(int);
			int count = default(int);
				count = ItemCount;
				GetCount = count;
				return GetCount;
			}
			/// <summary>
			/// Bit table by state and Kind: state 1 gives 64 for Kind 1 and 256 for Kind 2, state 2
			/// gives 128 for Kind 1 and 512 for Kind 2, and any other case gives 0.
			/// </summary>
			public virtual long GetFlags(IGlobalContext GlobalContext)
			{
			long GetFlags = default(long);
				GetFlags = 0;
				if (GetState( GlobalContext) == 1)
				{
					if (Kind == 1)
					{
						GetFlags = 64L;
					}
					else if (Kind == 2)
						GetFlags = 256L;
				}
				else if (GetState( GlobalContext) == 2)
				{
					if (Kind == 1)
					{
						GetFlags = 128L;
					}
					else if (Kind == 2)
						GetFlags = 512L;
				}
				return GetFlags;
			}
			/// <summary>
			/// -1 means there is no further element. State 1 moves down: index 3 gives 2, and index
			/// 0 gives -1. State 2 moves up below Elements.Level: with Level 4, index 2 gives 3 and
			/// index 3 gives -1. With Level 1 or less, or in state 0, the index is returned
			/// unchanged.
			/// </summary>
			public virtual short GetNext(short index, IGlobalContext GlobalContext)
			{
			short GetNext = default(short);
				GetNext = index;
				if (GetState( GlobalContext) == 1)
				{
					if (index == 0)
					{
						GetNext = -1;
					}
					else
						GetNext = (short) (index - 1);
				}
				else if (GetState( GlobalContext) == 2)
				{
					if (Elements.Level > 1)
					{
						if ((index + 1) < Elements.Level)
						{
							GetNext = (short) (index + 1);
						}
						else
							GetNext = -1;
					}
				}
				return GetNext;
			}
			public virtual void Tick(IGlobalContext GlobalContext)
			{
			}
			public virtual bool IsBlocked(IGlobalContext GlobalContext)
			{
			bool IsBlocked = default(bool);
			bool blocked = default(bool);
				blocked = false;
				IsBlocked = blocked;
				return IsBlocked;
			}
			/// <summary>
			/// Element must be set, since its Flags are read first; a true result from gwr with
			/// argument 1 runs Finish before the rest. In state 0 with the element visible, an
			/// unblocked element with IsPaintBackgroundAlways(flags) commits true. A blocked
			/// element with paint flags 1 and 2 both set is unlocked by force and then commits
			/// false. If neither holds, no commit happens. Every other state commits false.
			/// </summary>
			public virtual bool Update(long flags, IGlobalContext GlobalContext)
			{
				__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			bool Update = default(bool);
			bool finishRequested = default(bool);
				finishRequested = globalContext.Visuelembase.gwr( this.Element.Flags, 1, GlobalContext);
				if (finishRequested)
				{
					Finish(GlobalContext);
				}
				if (GetState( GlobalContext) == 0 && GetVisible(GlobalContext))
				{
					// The non-short-circuit & always evaluates both IsBlocked and IsPaintBackgroundAlways.
					if (!(IsBlocked(GlobalContext)) & globalContext.Visuelembase.IsPaintBackgroundAlways(flags, GlobalContext))
					{
						Commit(true, GlobalContext);
					}
					else if (IsBlocked(GlobalContext) & globalContext.Visuelembase.HasPaintFlag(flags, 1, GlobalContext) & globalContext.Visuelembase.HasPaintFlag(flags, 2, GlobalContext))
					{
						Unlock(true, GlobalContext);
						Commit(false, GlobalContext);
					}
				}
				else
				{ 
					Commit(false, GlobalContext);
				}
				return Update;
			}
			public virtual bool GetActive(IGlobalContext GlobalContext)
			{
			bool GetActive = default(bool);
			bool active = default(bool);
				active = this.IsSelected;
				GetActive = active;
				return GetActive;
			}
			/// <summary>
			/// Only index.value is read; the index is never written back. With no next element the
			/// result is 2 and the index is reset, which moves Process into state 2. Otherwise
			/// IsFirst is set, and in mode 2 the step becomes 2 and GetNext is checked again under
			/// that step. Another next element returns the current state, while none returns 0 and
			/// sets finished. Any other mode returns the current state.
			/// </summary>
			public virtual short Navigate(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper finished, IGlobalContext GlobalContext)
			{
			short Navigate = default(short);
				Navigate = GetState( GlobalContext);
				if (GetNext(index.value, GlobalContext) == -1)
				{
					Navigate = 2;
					SetIndex(0, GlobalContext);
				}
				else
				{
					this.IsFirst = true;
					if (GetMode( GlobalContext) == 2)
					{
						SetStep(2, GlobalContext);
						if (!(GetNext(index.value, GlobalContext) == -1))
						{
							Navigate = GetState( GlobalContext);
							SetIndex(0, GlobalContext);
						}
						else
						{
							Navigate = 0;
							SetIndex(0, GlobalContext);
							finished.value = true;
						}
					}
				}
				return Navigate;
			}
			/// <summary>
			/// Both flags start true, and one is cleared at an end of the chain. With Level 4,
			/// index 0 gives IsFirst false and IsLast true, index 3 gives IsFirst true and IsLast
			/// false, and index 1 keeps both true. Because of the else-if, Level 1 with index 0
			/// clears only IsFirst.
			/// </summary>
			public virtual bool SetBoundary(short index, IGlobalContext GlobalContext)
			{
			bool SetBoundary = default(bool);
				this.IsFirst = true;
				this.IsLast = true;
				if (index == 0)
				{
					this.IsFirst = false;
				}
				else if (index == (Elements.Level - 1))
				{
					this.IsLast = false;
				}
				return SetBoundary;
			}
			/// <summary>
			/// Releases the shared binding only when it is set and this controller's IsSelected is
			/// true, so a controller that is not selected leaves another one's claim in place.
			/// </summary>
			public virtual bool Unbind(IGlobalContext GlobalContext)
			{
				__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			bool Unbind = default(bool);
				if (globalContext.Visuelems.ElementBinding.IsBound && GetActive(GlobalContext))
				{
					SetActive(false, GlobalContext);
					globalContext.Visuelems.ElementBinding.IsBound = false;
				}
				return Unbind;
			}
			
			/// <summary>
			/// Its Level is the number of positions that GetNext and SetBoundary walk through.
			/// </summary>
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCollection Elements;
			
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 Element;
			
			public int ItemCount;
			
			public ElementState Data;
			
			/// <summary>
			/// Values 1 and 2 choose the bits in GetFlags; any other value adds none.
			/// </summary>
			public short Kind;
			
			public bool IsSelected;
			
			public bool IsVisible = true;
			
			public bool IsFirst;
			
			public bool IsLast;
			
			/// <summary>
			/// SavedActive and SavedPending hold the gjk and ejy values saved by SyncState until
			/// Restore writes them back.
			/// </summary>
			public bool SavedActive;
			
			public bool SavedPending;
		}
		
		#endregion
}
