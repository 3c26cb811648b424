/*
 * Holds one command's target and two parameters, each kept twice: as a 64-bit number and as an
 * object. Construction runs Prepare, which runs __init to reset the target and the numeric
 * parameters, and __getDeepCopy builds a fresh instance and fills it through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	
	public class CommandParameters: PELTELOR.ElreVia.VisuGenerated.IVisu_InternCommandParameters {
	
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 Target;
		public System.Int64 DwParam1;
		public System.Object DwParam1Object;
		public System.Int64 DwParam2;
		public System.Object DwParam2Object;
		
		public CommandParameters(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			// The cast throws InvalidCastException for a context of another type, so callers must
			// pass a __GlobalContext.
			__GlobalContext localGL;localGL = (__GlobalContext)GlobalContext;
			this.Prepare(false,false,GlobalContext);
		}
		/// <summary>
		/// The object slots are not reset here, so running Prepare on a used instance keeps
		/// DwParam1Object and DwParam2Object.
		/// </summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			__GlobalContext localGL;localGL = (__GlobalContext)GlobalContext;
			Target = null;
			DwParam1 = 0;
			DwParam2 = 0;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			__GlobalContext localGL;localGL = (__GlobalContext)GlobalContext;
			CommandParameters localCopy;localCopy = new CommandParameters(GlobalContext);
			localCopy.__MOVE(this,GlobalContext);
			return localCopy;
		}
		/// <summary>
		/// Copies field by field, so Target and the object slots are shared with the source, not
		/// cloned.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			CommandParameters _inst_;_inst_ = (CommandParameters)obj;
			Target = _inst_.Target;
			DwParam1 = _inst_.DwParam1;
			DwParam1Object = _inst_.DwParam1Object;
			DwParam2 = _inst_.DwParam2;
			DwParam2Object = _inst_.DwParam2Object;
		}
		public virtual System.Boolean Prepare(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			this.__init(GlobalContext);
			System.Boolean __prettyName__rtv;
			__prettyName__rtv = false;
			return __prettyName__rtv;
		}
		public void Set_dwparam1(System.Int64 dwparam1){
			DwParam1 = dwparam1;
		}
		/// <summary>
		/// Overload resolution picks this version for an argument with no implicit conversion to
		/// Int64, such as a string, while an int goes to the Int64 version; the getters return only
		/// the numeric slot.
		/// </summary>
		public void Set_dwparam1(System.Object dwparam1){
			DwParam1Object = dwparam1;
		}
		public System.Int64 Get_dwparam1(){
			return DwParam1;
		}
		public void Set_dwparam2(System.Int64 dwparam2){
			DwParam2 = dwparam2;
		}
		public void Set_dwparam2(System.Object dwparam2){
			DwParam2Object = dwparam2;
		}
		public System.Int64 Get_dwparam2(){
			return DwParam2;
		}
	}
}
