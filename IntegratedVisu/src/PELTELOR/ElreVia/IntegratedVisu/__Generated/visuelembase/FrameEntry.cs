/*
 * Pairs a path string with a frame element. Construction runs Prepare, which runs __init to give
 * Path a new __IecString(255) and clear Frame, and __getDeepCopy builds a new entry and fills it
 * through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	
	public class FrameEntry {
	
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Path;
		public PELTELOR.ElreVia.VisuGenerated.IFrameElement Frame;
		
		public FrameEntry(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			// The cast throws InvalidCastException for a context that is not a __GlobalContext.
			__GlobalContext localGL;localGL = (__GlobalContext)GlobalContext;
			this.Prepare(false,false,GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			__GlobalContext localGL;localGL = (__GlobalContext)GlobalContext;
			Path = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
			Frame = null;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			__GlobalContext localGL;localGL = (__GlobalContext)GlobalContext;
			FrameEntry localCopy;localCopy = new FrameEntry(GlobalContext);
			localCopy.__MOVE(this,GlobalContext);
			return localCopy;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			FrameEntry _inst_;_inst_ = (FrameEntry)obj;
			// Path is filled through its own __MOVE, so each entry keeps its own string object,
			// but Frame refers to the same element as in the source.
			Path.__MOVE(_inst_.Path);
			Frame = _inst_.Frame;
		}
		public virtual System.Boolean Prepare(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			this.__init(GlobalContext);
			System.Boolean __prettyName__rtv;
			__prettyName__rtv = false;
			return __prettyName__rtv;
		}
		
	}
}
