/*
 * ChildElementHolder meets the visual element interfaces by passing a few calls to an optional
 * TabControlElement held in Child and answering the others with fixed values. Child starts null
 * through the constructor's call to InitializeState and __init, is set by SetChild, and is copied
 * by reference in __MOVE. HandleInput, Paint, GetSurroundingRect, GetCompleteSurroundingRect and
 * the ToggleState branch of ElementInfo compare Child with Constants2.NullObject from the global
 * context before using it. The rest of the members ignore Child.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems {
	using System;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
/// <summary>
/// Passes element calls to an optional TabControlElement. Calls that are not forwarded return false
/// or null.
/// </summary>
public class ChildElementHolder : PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC3, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC {
	/// <summary>
	/// Public and unguarded, so any code can replace it. Inside this class it is written only by
	/// __init, __MOVE and SetChild.
	/// </summary>
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.TabControlElement Child;

	public ChildElementHolder( IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		// Both flags are ignored by InitializeState. The call exists to run __init, which leaves
		// Child null after construction.
		InitializeState(false, false, GlobalContext);
	}

	public virtual void __init(IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		// Any later call to InitializeState or __init drops the attached child as well.
		Child = null;
	}

	public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		// The new holder's constructor clears Child first, and __MOVE then overwrites it with this
		// holder's reference.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ChildElementHolder __copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ChildElementHolder(  GlobalContext);
		__copy.__MOVE(this, GlobalContext);
		return __copy;
	}

	public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
		// Only the reference is copied, so a copy made by __getDeepCopy shares the same
		// TabControlElement with its source. Changes made through either holder reach the other.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ChildElementHolder __srcvar = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ChildElementHolder) obj;
		// An obj that is not a ChildElementHolder throws InvalidCastException. A null Child in the
		// source is copied as null.
		Child = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.TabControlElement)__srcvar.Child;
	}

	public virtual bool InitializeState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
		__init(GlobalContext);
		bool ret = false; 
		return ret;
	}

	public virtual bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent visuEvent, IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		bool ret = false; 
		// Input is forwarded only when Child differs from E.yd. The event must be a VisuEvent, or
		// the cast throws.
		if ((object)Child != __globalcontext.Visuelembase.Constants2.NullObject) {
		   // The second argument is always true here. Whatever HandleTabInput returns becomes this
		   // method's result.
		   ret = Child.HandleTabInput((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent, true, GlobalContext);
		}
		return ret;
	}

	public virtual void Reset(IGlobalContext GlobalContext) {
	}

	/// <summary>
	/// Painting only passes the offset on to the child. The result is true exactly when a child is
	/// attached.
	/// </summary>
	public virtual bool Paint(long offset, IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		bool ret = false; 
		if ((object)Child != __globalcontext.Visuelembase.Constants2.NullObject) {
		   // The offset is passed on unchanged. This holder draws nothing of its own.
		   Child.SetOffset(offset, GlobalContext);
		   ret = true;
		}
		return ret;
	}

	public virtual  PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		// A new rectangle is allocated on every call, even when the child's rectangle replaces it.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(  GlobalContext);
		// With no child, a freshly constructed rectangle is returned, not the child's.
		if ((object)Child != __globalcontext.Visuelembase.Constants2.NullObject) {
		   // The child's result must be a VisuRectangle, or the cast throws.
		   ret = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)Child.GetSurroundingRect(GlobalContext);
		}
		return ret;
	}

	/// <summary>
	/// This and the following stubs ignore their arguments and return false or null. They do not
	/// consult Child.
	/// </summary>
	public virtual bool GetUpdateRects(short index, IGlobalContext GlobalContext) {
		bool ret=false;
		return ret;
	}

	public virtual char[] GetText(IGlobalContext GlobalContext) {
		char[] ret=null;
		return ret;
	}

	public virtual bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, IGlobalContext GlobalContext) {
		bool ret=false;
		return ret;
	}

	public virtual bool Destruct(IGlobalContext GlobalContext) {
		bool ret=false;
		return ret;
	}

	public virtual bool Update(IGlobalContext GlobalContext) {
		bool ret=false;
		return ret;
	}

	public virtual bool GetTextProperties(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont font, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper textFlags, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper textColor, IGlobalContext GlobalContext) {
		bool ret=false;
		return ret;
	}

	public virtual bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, IGlobalContext GlobalContext) {
		bool ret=false;
		return ret;
	}

	public virtual  PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		// Uses the same pattern as GetSurroundingRect: a fresh rectangle without a child, and the
		// child's complete rectangle cast to VisuRectangle when one is attached.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(  GlobalContext);
		if ((object)Child != __globalcontext.Visuelembase.Constants2.NullObject) {
		   ret = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)Child.GetCompleteSurroundingRect(GlobalContext);
		}
		return ret;
	}

	public virtual bool SetChild(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.TabControlElement child, IGlobalContext GlobalContext) {
		bool ret = false; 
		// The child is stored and the result is always false, whatever is passed in, including
		// null.
		Child = child;
		return ret;
	}

	public virtual char[] GetTooltip(IGlobalContext GlobalContext) {
		char[] ret=null;
		return ret;
	}

	public virtual short ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo info, IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		short ret = (short)0;
		// InfoCodeSet.AccessNone is the result unless one of the two requests below is answered.
		ret = (short)__globalcontext.Visuelembase.InfoCodeSet.AccessNone;
		// info must be an ElementInfo, or the cast throws.
		if ( ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)info).RequestedInfo == __globalcontext.Visuelembase.InfoCodeSet.ToggleState ) {
		   // With a child, Param1 gets the focus flag as a DWORD masked to 32 bits, so 1 or 0 per
		   // BOOL_TO_DWORD. Without a child, Param1 is left as it was and the result stays
		   // AccessNone.
		   if ((object)Child != __globalcontext.Visuelembase.Constants2.NullObject) {
		      ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)info).Param1 = __ConversionFunctions.BOOL_TO_DWORD(Child.Toggle.IsFocused) & (long)4294967295;
		      ret = (short)__globalcontext.Visuelembase.InfoCodeSet.AccessRead;
		   }
		}else {
		   // The yu request is answered with Param1 = 1 whether or not a child is attached.
		   if ( ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)info).RequestedInfo == __globalcontext.Visuelembase.InfoCodeSet.yu ) {
		      ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)info).Param1 = (long)1;
		      ret = (short)__globalcontext.Visuelembase.InfoCodeSet.AccessRead;
		   }
		}
		return ret;
	}

	public virtual bool ContainsPoint(PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint point, IGlobalContext GlobalContext) {
		// The point is copied before use, so the caller's point is never changed.
		point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point).__getDeepCopy(GlobalContext);
		// The copied point is never read, so the result is false for every point.
		bool ret=false;
		return ret;
	}

	public virtual PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData GetClientData(IGlobalContext GlobalContext) {
		PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData ret=null;
		return ret;
	}

	public virtual bool SetStaticState(IGlobalContext GlobalContext) {
		bool ret = false; 
		// Always reports false; no state is changed.
		ret = false;
		return ret;
	}
}
}
