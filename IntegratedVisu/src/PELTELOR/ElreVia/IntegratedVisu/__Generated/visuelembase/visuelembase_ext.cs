/*
 * Defines three mode constants and two holder classes that share one lifecycle. The constructor
 * calls Initialize, which calls __init to reset every field and allocate a fresh handler object.
 * __getDeepCopy builds a new instance that way, then __MOVE overwrites its fields from the source,
 * replacing the freshly allocated handler with a deep copy of the source's handler. The same
 * GlobalContext is passed into every nested handler constructor and copy.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using System; 	using PELTELOR.ElreVia.ConvertedIECCode; 	using PELTELOR.ElreVia.VisuGenerated;
	public class ElementModes
	{
		
		public const short None = (short)0;
		
		public const short Mode1 = (short)1;
		
		public const short Mode2 = (short)2;
	}
	
	/// <summary>
	/// Holds a dialog reference, which is shared on copy, and a handler, which is owned and
	/// deep-copied.
	/// </summary>
	public class DialogHolder
	{
		public IVisualisationDialogIEC DialogRef;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Handler;
		
		public DialogHolder(IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException unless the context is a __GlobalContext, so
			// construction requires that concrete type even though the result is not used.
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			// Both flags are false. Initialize does not read them and only runs __init.
			Initialize(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			// A new holder has no dialog until DialogRef is assigned or copied in by __MOVE.
			DialogRef = null;
			
			Handler = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			// The constructor already allocates a Handler, which __MOVE then discards in favour of
			// a copy of this holder's Handler.
			DialogHolder copy = new DialogHolder(GlobalContext);
			
			copy.__MOVE(this, GlobalContext);
			
			return copy;
		}
		
		/// <summary>
		/// DialogRef stays shared with the source. Handler is deep-copied so the two holders never
		/// share it.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// Throws InvalidCastException if obj is not a DialogHolder. source.Handler must be
			// non-null, because its __getDeepCopy is called.
			DialogHolder source = (DialogHolder)obj;
			
			DialogRef = source.DialogRef;
			
			Handler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)source.Handler.__getDeepCopy(GlobalContext);
		}
		
		public virtual bool Initialize(bool retain, bool copy, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			
			// Always false, whatever retain and copy are.
			bool result = false;
			
			return result;
		}
		
		public virtual void Release(IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Always returns false, whatever value force has.
		/// </summary>
		public virtual bool TryActivate(bool force, IGlobalContext GlobalContext)
		{
			bool result = false;
			
			return result;
		}
	}
	
	/// <summary>
	/// Visibility flags plus an owned StateHandler. Only StateHandler is deep-copied in __MOVE, and
	/// the rest are plain values.
	/// </summary>
	public class VisibilityState
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle StateHandler;
		
		public bool IsVisible;
		
		public bool IsLocked;
		
		public long Timestamp;
		
		public bool IsPending;
		
		public VisibilityState(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			Initialize(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			// Calling __init again allocates a new rectangle and drops the previous StateHandler,
			// so it also resets any state held there.
			StateHandler = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			
			IsVisible = false;
			
			IsLocked = false;
			
			Timestamp = 0;
			
			IsPending = false;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			VisibilityState copy = new VisibilityState(GlobalContext);
			
			copy.__MOVE(this, GlobalContext);
			
			return copy;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			VisibilityState source = (VisibilityState)obj;
			
			// source.StateHandler must be non-null here. Each copy then owns its own rectangle.
			StateHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)source.StateHandler.__getDeepCopy(GlobalContext);
			
			IsVisible = source.IsVisible;
			
			IsLocked = source.IsLocked;
			
			Timestamp = source.Timestamp;
			
			IsPending = source.IsPending;
		}
		
		public virtual bool Initialize(bool retain, bool copy, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			
			bool result = false;
			
			return result;
		}
	}
}
