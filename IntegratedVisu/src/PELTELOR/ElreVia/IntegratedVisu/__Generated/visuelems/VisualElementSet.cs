/*
 * Holds an array of visual elements alongside short arrays named Indices and Offsets, a Flags
 * value and a Count. The constructor and Reset both go through __init, which sets the arrays to
 * null and the shorts to zero. __getDeepCopy builds such an empty set and then fills it through
 * __MOVE. __MOVE copies array references, so the copy shares its arrays with the source.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using System;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	#region Generated source code
	// --- Class VisualElementSet
	public class VisualElementSet
	{
		public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] Elements;
		public short[] Indices;
		public short Flags;
		public short[] Offsets;
		public short Count;
		
		public VisualElementSet(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext gcx = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
			
			// Both boolean arguments are false, but Reset does not read them; it only clears the
			// fields through __init.
			this.Reset(false,false,GlobalContext);
		}
		
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext gcx = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
			
			Elements = null;
			Indices = null;
			Flags = default(short);
			Offsets = null;
			Count = default(short);
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext gcx = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
			
			VisualElementSet _e2 = new VisualElementSet(GlobalContext);
			_e2.__MOVE(this,GlobalContext);
			
			return _e2;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
		{
			// The cast throws InvalidCastException if obj is not a VisualElementSet.
			VisualElementSet source = (VisualElementSet)obj;
			
			this.Elements = source.Elements;
			this.Indices = source.Indices;
			this.Flags = source.Flags;
			this.Offsets = source.Offsets;
			this.Count = source.Count;
		}
		
		
		public virtual bool Reset( bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
		{
			#region Initialization of local variables
			__init(GlobalContext);
			#endregion
			
			bool VisualElementSet_local = default(bool);
			
			
			// Always returns false, because the local is never assigned after its default.
			return VisualElementSet_local;
		}
	}
	#endregion
}
