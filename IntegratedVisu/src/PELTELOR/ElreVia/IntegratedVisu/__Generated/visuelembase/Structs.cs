/*
 * Holds state for a visualisation cycle: VisuCycleContext keeps an init flag, a tick value, a flag
 * and a DelayedPulse configured for a 2000 ms period, and DelayedPulse drives an OnDelayTimer to
 * set IsElapsed. Both classes share one lifecycle: the constructor calls ResetOnStart, which calls
 * __init to assign default field values. __getDeepCopy builds a fresh instance and then calls
 * __MOVE to copy the source's fields into it, deep-copying the nested pulse or timer. DelayedPulse
 * recomputes IsElapsed on each Execute call.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.standard;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;



namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	
	public class VisuCycleContext
	{
		public bool IsInitialized;
		public long LastTick;
		public DelayedPulse Pulse;
		public bool IsFlagged;
		
		/// <summary>
		/// The constructor goes through ResetOnStart, so a new instance already holds the __init
		/// defaults.
		/// </summary>
		public VisuCycleContext(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			ResetOnStart(false, false, GlobalContext);
			
		}
		
		/// <summary>
		/// PeriodMs is set to 2000 after the pulse is created because DelayedPulse.__init leaves it
		/// at 0.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			IsInitialized = false;
			LastTick = 0;
			Pulse = new DelayedPulse(GlobalContext);
			Pulse.PeriodMs = 2000;
			IsFlagged = false;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			VisuCycleContext dest = new VisuCycleContext(GlobalContext);
			dest.__MOVE(this, GlobalContext);
			return dest;
		}
		
		/// <summary>
		/// Scalar fields are copied by value, but Pulse is deep-copied so the two contexts do not
		/// share timer state.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			VisuCycleContext source = (VisuCycleContext)obj;
			IsInitialized = source.IsInitialized;
			LastTick = source.LastTick;
			Pulse = (DelayedPulse)source.Pulse.__getDeepCopy(GlobalContext);
			IsFlagged = source.IsFlagged;
		}
		
		/// <summary>
		/// Both parameters are ignored, and the result is always false, the default for bool.
		/// </summary>
		public virtual bool ResetOnStart(bool stepEntry, bool contextChanged, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __retval = default(bool);
			return __retval;
		}
		/// <summary>
		/// Always returns false; CyclicCall, ResetTimer and Execute below have empty bodies.
		/// </summary>
		public virtual bool CheckReady(bool contextChanged, IGlobalContext GlobalContext)
		{
			bool __retval = default(bool);
			return __retval;
		}
		public virtual void CyclicCall(IGlobalContext GlobalContext)
		{
			return;
		}
		public virtual void ResetTimer(IGlobalContext GlobalContext)
		{
			return;
		}
		public virtual void Execute(IGlobalContext GlobalContext)
		{
		}
	}


	public class DelayedPulse
	{
		public OnDelayTimer Timer;
		public bool IsStartPending;
		public long PeriodMs;
		public bool IsElapsed;
		
		public DelayedPulse(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			ResetOnStart(false, false, GlobalContext);
			
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Timer = new OnDelayTimer(GlobalContext);
			// Starting at true makes the first Execute report IsElapsed before the timer has
			// produced any output.
			IsStartPending = true;
			PeriodMs = 0;
			IsElapsed = false;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			DelayedPulse dest = new DelayedPulse(GlobalContext);
			dest.__MOVE(this, GlobalContext);
			return dest;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			DelayedPulse source = (DelayedPulse)obj;
			Timer = (OnDelayTimer)source.Timer.__getDeepCopy(GlobalContext);
			IsStartPending = source.IsStartPending;
			PeriodMs = source.PeriodMs;
			IsElapsed = source.IsElapsed;
		}
		
		public virtual bool ResetOnStart(bool stepEntry, bool contextChanged, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __retval = default(bool);
			return __retval;
		}
		/// <summary>
		/// Trace with PeriodMs 2000: the first call sets IsElapsed through IsStartPending. Later
		/// calls set it only when Timer.output is true, and that same call then updates the timer
		/// once with input false before the next call sets input true again.
		/// </summary>
		public virtual void Execute(IGlobalContext GlobalContext)
		{
			Timer.presetTime = PeriodMs;
			Timer.input = true;
			Timer.Update(GlobalContext);
			IsElapsed = Timer.output || IsStartPending;
			if (Timer.output)
			{
				Timer.presetTime = PeriodMs;
				Timer.input = false;
				Timer.Update(GlobalContext);
			}
			// Cleared here so that only the first Execute after __init gets the forced pulse.
			IsStartPending = false;
		}
	}

}
