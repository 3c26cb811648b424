/*
 * Records a timestamp together with a client and a visual element. Construction runs Prepare,
 * which runs __init to zero the timestamp and clear both references, and __getDeepCopy builds a
 * new entry and fills it through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	
	public class VisualEntry {
	
		public System.Int64 Timestamp;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 Client;
		public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC Visualization;
		
		public VisualEntry(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			// The cast throws InvalidCastException unless a __GlobalContext is passed.
			__GlobalContext localGL;localGL = (__GlobalContext)GlobalContext;
			this.Prepare(false,false,GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			__GlobalContext localGL;localGL = (__GlobalContext)GlobalContext;
			Timestamp = 0;
			Client = null;
			Visualization = null;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			__GlobalContext localGL;localGL = (__GlobalContext)GlobalContext;
			VisualEntry localCopy;localCopy = new VisualEntry(GlobalContext);
			localCopy.__MOVE(this,GlobalContext);
			return localCopy;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			// Copies the timestamp by value but Client and Visualization by reference, so a copy,
			// even one made by __getDeepCopy, still points at the same client and element objects.
			VisualEntry _inst_;_inst_ = (VisualEntry)obj;
			Timestamp = _inst_.Timestamp;
			Client = _inst_.Client;
			Visualization = _inst_.Visualization;
		}
		public virtual System.Boolean Prepare(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			this.__init(GlobalContext);
			System.Boolean __prettyName__rtv;
			__prettyName__rtv = false;
			return __prettyName__rtv;
		}
		
	}
}
