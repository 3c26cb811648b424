/*
 * Shows, redraws and withdraws a tooltip for one client's paint buffer. Each cycle UpdateTooltip
 * checks the hover element and timer. It calls BeginTooltip the first time, DrawTooltip on later
 * passes, and Cancel once the condition lapses. HandleInput takes events: one kind replaces the
 * stored rectangle through UpdateSnapshot, and mouse events call Flush. EditActive, IsPending,
 * CurrentHandler and TextValue carry this state between calls. Initialize must run before any
 * method that reaches ClientData, because __init leaves it null.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public class TooltipController
{
	/// <summary>
	/// Null from __init until Initialize sets it; Flush, GetStateCode, DrawTooltip and
	/// UpdateTooltip all dereference it.
	/// </summary>
	public ClientData2 ClientData;
	/// <summary>
	/// Set by Reset and Cancel and cleared by Flush once it has invalidated CurrentHandler, so an
	/// unforced Flush repaints only after one of them.
	/// </summary>
	public bool IsPending;
	public bool EditActive;
	/// <summary>
	/// The area Flush invalidates; UpdateSnapshot replaces it only after flushing the old one.
	/// </summary>
	public __Generated.cmpvisuhandler.VisuRectangle CurrentHandler;
	/// <summary>
	/// The text position, fixed by BeginTooltip and reused unchanged by every DrawTooltip redraw.
	/// </summary>
	public __Generated.cmpvisuhandler.VisuPoint TextValue;
	public long Timestamp;
	public TooltipController(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		ResetToDefaults(false, false, GlobalContext);
	}
	
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		ClientData = null;
		IsPending = false;
		EditActive = false;
		CurrentHandler = new __Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		TextValue = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		Timestamp = 0L;
	}
	
	
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		TooltipController __returnvalue = new TooltipController(GlobalContext);
		__returnvalue.__MOVE(this, GlobalContext);
		return __returnvalue;
	}
	
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		TooltipController obj_t = (TooltipController)obj;
		// The client reference is shared between copies, while the rectangle and point are
		// deep-copied so the two instances do not share them.
		this.ClientData = (ClientData2)obj_t.ClientData;
		this.IsPending = obj_t.IsPending;
		this.EditActive = obj_t.EditActive;
		this.CurrentHandler = (__Generated.cmpvisuhandler.VisuRectangle)obj_t.CurrentHandler.__getDeepCopy(GlobalContext);
		this.TextValue = (__Generated.cmpvisuhandler.VisuPoint)obj_t.TextValue.__getDeepCopy(GlobalContext);
		this.Timestamp = obj_t.Timestamp;
	}
	
	public virtual bool ResetToDefaults(bool reInit, bool coldReInit, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		bool result = false;
		__init(GlobalContext);
		return result;
	}
	
	public virtual bool Reset(AnimationState animationState, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		bool result = false;
		IsPending = true;
		animationState.bni.eow(GlobalContext);
		return result;
	}
	
	public virtual bool DrawTooltip(AnimationState animationState, RenderTarget buffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		bool result = false;
		char[] __tooltip;
		long __lengthtext = 0L;
		bool __force = true;
		__lengthtext = 0L;
		__tooltip = animationState.bni.fdq.GetTooltip(GlobalContext);
		// Because __force is true, nn is reached on every call; the non-short-circuit | still
		// evaluates tk each time.
		if (__force | ClientData.GlobalData.Canvas.tk(CurrentHandler, GlobalContext))
		{
			// A redraw passes a length of 0, where BeginTooltip passes 1.
			buffer.nn(TextValue,
			          __tooltip,
			          __lengthtext,
			          GlobalContext);
		}
		return result;
	}
	
	public virtual bool UpdateSnapshot(__Generated.cmpvisuhandler.VisuEvent elementEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		bool result = false;
		__Generated.cmpvisuhandler.VisuRectangle __tmpmessage = new __Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		short __fastnumber = 0;
		__fastnumber = GetStateCode(GlobalContext);
		((__GlobalContext)GlobalContext).Visuelembase.ReadEventRect(elementEvent, __fastnumber, __tmpmessage, GlobalContext);
		// Order matters: Flush runs before CurrentHandler is replaced, so the forced tf call goes
		// to the previous handle. The handle filled in by ReadEventRect only becomes current afterwards.
		Flush(true,
		      GlobalContext);
		CurrentHandler = (__Generated.cmpvisuhandler.VisuRectangle)__tmpmessage.__getDeepCopy(GlobalContext);
		return result;
	}
	
	public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	}
	
	public virtual bool IsEditActive(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		bool result = false;
		result = EditActive;
		return result;
	}
	
	public virtual bool IsTimedOut(long startTicks, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		bool result = false;
		// Example: startTicks 1000, TickCount now 1600 and a threshold of 500 give 600 > 500, so
		// true; at exactly 500 it stays false.
		result = System.Environment.TickCount - startTicks > __globalcontext.Visuelembase.Dkk.fdv;
		return result;
	}
	
	public virtual long ReadCounter(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper counter, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		long result = 0L;
		return result;
	}
	
	public virtual short GetStateCode(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		short result = 0;
		// An ahn of 4 gives 0 and any other value gives 1; UpdateSnapshot hands this code to
		// ReadEventRect.
		if (ClientData.GlobalData.ahn == 4)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}
	
	public virtual void Initialize(ClientData2 ClientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		this.ClientData = ClientData;
	}
	
	public virtual bool Cancel(RenderTarget buffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		bool result = false;
		// The buffer is not touched here; marking IsPending defers the invalidation to the next
		// Flush, including the unforced one a mouse event triggers.
		IsPending = true;
		EditActive = false;
		return result;
	}
	
	public virtual bool Flush(bool force, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		bool result = false;
		if   (
		      false
		      || force
		      || IsPending
		     )
		{
			// Runs for a forced call even when nothing is pending.
			ClientData.GlobalData.Canvas.Invalidate(CurrentHandler, GlobalContext);
		}
		if   (
		      IsPending
		     )
		{
			// After this IsPending is always false, so one Reset or Cancel yields at most one
			// unforced invalidation.
			IsPending = false;
		}
		return result;
	}
	
	public virtual bool IsOtherElement(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		bool result = false;
		// True for any element except the NullObject sentinel, so UpdateTooltip uses it as a
		// presence test.
		result = !((object)element == __globalcontext.Visuelembase.Constants2.NullObject);
		return result;
	}
	
	public virtual bool BeginTooltip(AnimationState animationState, RenderTarget buffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		bool result = false;
		char[] __tooltip;
		long __lengthtext = 0L;
		__lengthtext = 1L;
		EditActive = true;
		// A deep copy, so the drawn position stays fixed until the next BeginTooltip.
		TextValue = (__Generated.cmpvisuhandler.VisuPoint)animationState.bni.fdw.__getDeepCopy(GlobalContext);
		__tooltip = animationState.bni.fdq.GetTooltip(GlobalContext);
		buffer.nn(TextValue,
		          __tooltip,
		          __lengthtext,
		          GlobalContext);
		return result;
	}
	
	public virtual bool HandleInput(__Generated.cmpvisuhandler.VisuEvent elementEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		bool result = false;
		// && binds tighter than ||, so the test is an akp event whose Data is not the NullObject
		// sentinel; other events fall through to the mouse check.
		if   (
		      false
		      || elementEvent.Source == __globalcontext.Cmpvisuhandler.EventKind.akp
		      && !(elementEvent.Data == __globalcontext.Visuelembase.Constants2.NullObject)
		     )
		{
			UpdateSnapshot(elementEvent, GlobalContext);
		}
		else
		{
			if (__globalcontext.Visuelembase.IsMouseEvent(elementEvent, GlobalContext))
			{
				// Unforced, so this invalidates only when Reset or Cancel left IsPending set.
				Flush(false,
				      GlobalContext);
			}
		}
		return result;
	}
	
	public virtual bool UpdateTooltip(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		bool result = false;
		// Both must hold: a hover element present in Timers.fdq and more time passed since
		// Timers.fdx than the threshold; otherwise an active tooltip is cancelled.
		if   (
		      IsOtherElement(ClientData.InputData.Timers.fdq,
		                     GlobalContext)
		      && IsTimedOut(ClientData.InputData.Timers.fdx,
		                    GlobalContext)
		     )
		{
			// An empty tooltip string changes nothing here, so an already active tooltip stays
			// active.
			if (__globalcontext.Visuelembase.GetStringLength(ClientData.InputData.Timers.fdq.GetTooltip(GlobalContext),
			                                    GlobalContext) > 0)
			{
				// The first qualifying pass begins the tooltip and sets EditActive; every later
				// pass redraws it at the stored position.
				if (EditActive)
				{
					AnimationState __temp2 = ClientData.InputData;
					RenderTarget __temp3 = ClientData.PaintBuffer;
					DrawTooltip(__temp2,
					            __temp3,
					            GlobalContext);
				}
				else
				{
					AnimationState __temp4 = ClientData.InputData;
					RenderTarget __temp5 = ClientData.PaintBuffer;
					BeginTooltip(__temp4,
					             __temp5,
					             GlobalContext);
				}
			}
		}
		else
		{
			// Cancel only while active, so an idle controller does not mark repeated pending
			// invalidations.
			if (EditActive)
			{
				RenderTarget __temp6 = ClientData.PaintBuffer;
				Cancel(__temp6,
				       GlobalContext);
			}
		}
		return result;
	}
}
}
