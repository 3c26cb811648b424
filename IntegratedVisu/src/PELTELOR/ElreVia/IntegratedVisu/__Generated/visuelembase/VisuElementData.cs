/*
 * Holds per-element state for the visualisation as a mutable record of public fields. Construction
 * runs Initialize, which calls __init to reset every field and to create fresh StateHandler,
 * Initializer and IdStack objects. __getDeepCopy builds such a freshly initialised instance and
 * then overwrites it through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using System; 	using PELTELOR.ElreVia.ConvertedIECCode; 	using PELTELOR.ElreVia.VisuGenerated;
	public class VisuElementData
	{
		public IVisualisationDialogIEC Dialog;
		
		public long Timestamp;
		
		public bool IsActive;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle StateHandler;
		
		public IVisualElementIEC Element;
		
		public IDialogLayoutHandler ElementLink;
		
		public long Sequence;
		
		public object Payload;
		
		public bool IsEnabled;
		
		public int Mode;
		
		public VisualElementState Initializer;
		
		public long Offset;
		
		public int Index;
		
		public int Level;
		
		public ElementIdStack IdStack;
		
		public VisuElementData(IGlobalContext GlobalContext)
		{
			// The cast requires GlobalContext to be a __GlobalContext; any other IGlobalContext
			// implementation makes the constructor throw InvalidCastException before Initialize
			// runs.
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			Initialize(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			Dialog = null;
			
			Timestamp = 0;
			
			IsActive = false;
			
			StateHandler = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			
			Element = null;
			
			ElementLink = null;
			
			Sequence = 0;
			
			Payload = null;
			
			IsEnabled = false;
			
			Mode = 0;
			
			Initializer = new VisualElementState(GlobalContext);
			
			Offset = 0;
			
			Index = 0;
			
			Level = 0;
			
			IdStack = new ElementIdStack(GlobalContext);
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			VisuElementData copy = new VisuElementData(GlobalContext);
			
			copy.__MOVE(this, GlobalContext);
			
			return copy;
		}
		
		/// <summary>
		/// Scalar fields are copied by value, while Dialog, Element, ElementLink and Payload copy
		/// only the reference, so source and copy share those objects. StateHandler, Initializer
		/// and IdStack are replaced with their own __getDeepCopy results, so source needs non-null
		/// values in those three.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			VisuElementData source = (VisuElementData)obj;
			
			Dialog = source.Dialog;
			
			Timestamp = source.Timestamp;
			
			IsActive = source.IsActive;
			
			StateHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)source.StateHandler.__getDeepCopy(GlobalContext);
			
			Element = source.Element;
			
			ElementLink = source.ElementLink;
			
			Sequence = source.Sequence;
			
			Payload = source.Payload;
			
			IsEnabled = source.IsEnabled;
			
			Mode = source.Mode;
			
			Initializer = (VisualElementState)source.Initializer.__getDeepCopy(GlobalContext);
			
			Offset = source.Offset;
			
			Index = source.Index;
			
			Level = source.Level;
			
			IdStack = (ElementIdStack)source.IdStack.__getDeepCopy(GlobalContext);
		}
		
		/// <summary>
		/// retain and copy are not read; the call resets through __init and returns false.
		/// </summary>
		public virtual bool Initialize(bool retain, bool copy, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			
			bool result = false;
			
			return result;
		}
	}
}
