/*
 * Tracks a press on a visual element. On a mouse-down event while enabled, Evaluate records the
 * touch state and raw value from the context's GetTouchId and sets Armed. Later events match only
 * while they report the same state and, when that state is true, the same raw value. Process wraps
 * Evaluate and clears Armed on a mouse-up, or when disabled with Pending set.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public class ValueWatch
{
	/// <summary>
	/// Values captured at the last enabled mouse-down, which Evaluate compares against later
	/// events.
	/// </summary>
	public bool LastState;
	public int LastRawValue;
	public bool Pending;
	public bool Armed;
	public ValueWatch(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		Arm(false, false, GlobalContext);
	}
	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		this.LastState = false;
		this.LastRawValue = 0;
		this.Pending = false;
		this.Armed = false;
	}
	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		ValueWatch __deepcopy = new ValueWatch(GlobalContext);
		__deepcopy.__MOVE(this, GlobalContext);
		return __deepcopy;
	}
	public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
	{
		ValueWatch __src = (ValueWatch)obj;
		this.LastState = __src.LastState;
		this.LastRawValue = __src.LastRawValue;
		this.Pending = __src.Pending;
		this.Armed = __src.Armed;
	}
	public virtual bool Arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool result = false;
		return result;
	}
	public virtual bool Evaluate(bool enabled, VisuEvent visuEvent, IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		bool result = false;
		bool state = false;
		int rawValue = 0;
		VisuEvent eventCopy = visuEvent;
		IntWrapper rawValueWrapper = new IntWrapper(0);
		BoolWrapper stateWrapper = new BoolWrapper(false);
		bool found = __ctx.Visuelembase.GetTouchId(eventCopy, rawValueWrapper, stateWrapper, GlobalContext);
		rawValue = rawValueWrapper.value;
		// The boolean returned by GetTouchId becomes the state, and the raw value comes back
		// through rawValueWrapper.
		state = found;
		// A mouse-down while disabled returns false and keeps the values recorded earlier.
		if ((visuEvent.Source == __ctx.Cmpvisuhandler.EventKind.MouseDown))
		{
			if (enabled)
			{
				LastState = state;
				// Keeps the low 16 bits, so 70000 is stored as 4464.
				LastRawValue = ((ushort) ((ushort)(rawValue) & (ushort)(65535) ));
				Armed = true;
				result = true;
			}
		}
		else if ((LastState == state))
		{
			// Example: after a press stored LastState true and LastRawValue 5, a later event with
			// state true and raw 5 matches, while raw 6 does not. With LastState false, any raw
			// value matches as long as the state is also false.
			if ((!(LastState) | (rawValue == LastRawValue)))
			{
				result = true;
			}
		}
		return result;
	}
	public virtual void Release(IGlobalContext GlobalContext)
	{
	}
	public virtual bool Process(bool enabled, VisuEvent visuEvent, IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		bool result = false;
		VisuEvent eventCopy = visuEvent;
		// Process returns the Evaluate result unchanged and only adjusts Armed.
		bool matched = Evaluate(enabled, eventCopy, GlobalContext);
		if (matched)
		{
			// & binds tighter than |, so this reads as (not enabled and Pending) or a mouse-up
			// event. Armed stays set for other matched events.
			if ((!(enabled) & Pending | (visuEvent.Source == __ctx.Cmpvisuhandler.EventKind.MouseUp)))
			{
				Armed = false;
			}
			result = true;
		}
		return result;
	}
}
}
