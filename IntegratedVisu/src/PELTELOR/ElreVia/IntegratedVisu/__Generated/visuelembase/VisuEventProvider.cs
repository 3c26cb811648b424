/*
 * Reads events from the queue held by the context's Visuelembase.EventHub. GetCurrent peeks at the
 * head and filters it through gxk without removing it, and ReleaseCurrent then dequeues it. A
 * caller therefore peeks, handles the event, and then releases it. ClientList is separate state: a
 * QueuedEvent that ResetOnStart creates fresh through __init and that __MOVE deep-copies. The
 * shared queue itself is never copied.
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


	public class VisuEventProvider
	{
		public QueuedEvent ClientList;
		
		public VisuEventProvider(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			ResetOnStart(false, false, GlobalContext);
			
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			ClientList = new QueuedEvent(GlobalContext);
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			VisuEventProvider dest = new VisuEventProvider(GlobalContext);
			dest.__MOVE(this, GlobalContext);
			return dest;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			VisuEventProvider source = (VisuEventProvider)obj;
			// ClientList is replaced by a deep copy of the source's list rather than by the same
			// reference.
			ClientList = (QueuedEvent)source.ClientList.__getDeepCopy(GlobalContext);
		}
		
		public virtual bool ResetOnStart(bool stepEntry, bool contextChanged, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __retval = default(bool);
			return __retval;
		}
		
		public virtual void Execute(IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Returns null when the queue head is the sentinel or fails the gxk check. The head is not
		/// released here; callers must call ReleaseCurrent.
		/// </summary>
		public virtual VisuEvent GetCurrent(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			VisuEvent current = null;
			VisuEvent scratch = new VisuEvent(GlobalContext);
			current = __globalContext.Visuelembase.EventHub.Queue.PeekHead(GlobalContext);
			// The test compares references against Constants2.NullObject. When the head is that
			// object, the gxk check is skipped and the object itself is returned as is.
			if (!((object)current == __globalContext.Visuelembase.Constants2.NullObject))
			{
				VisuEvent candidate = current;
				if (!__globalContext.Visuelembase.gxk(candidate, GlobalContext))
				{
					current = null;
				}
			}
			return current;
		}
		
		public virtual void CopyEvent(VisuEvent source, VisuEvent dest, IGlobalContext GlobalContext)
		{
			dest.__MOVE(source, GlobalContext);
		}
		
		public virtual void ReleaseCurrent(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			// Removes whatever is at the head, whether or not GetCurrent returned it or filtered
			// it out.
			__globalContext.Visuelembase.EventHub.Queue.Dequeue(GlobalContext);
		}
		
		/// <summary>
		/// Always returns false; contextChanged is not read.
		/// </summary>
		public virtual bool CheckReady(bool contextChanged, IGlobalContext GlobalContext)
		{
			bool __retval = default(bool);
			return __retval;
		}
		
		public virtual void OnCycle(IGlobalContext GlobalContext)
		{
		}
	}
}
