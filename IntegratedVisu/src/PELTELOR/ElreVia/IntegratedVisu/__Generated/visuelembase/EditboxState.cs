/*
 * Holds an edit box's text, flags, active state, numeric value, row and column as plain fields.
 * Construction runs Prepare, which runs __init to give each field its starting value, and
 * __getDeepCopy makes a fresh instance and fills it through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	
	public class EditboxState {
	
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text;
		public System.Int16 Flags;
		public System.Boolean IsActive;
		public System.Int64 Value;
		public System.Int16 Row;
		public System.Int16 Column;
		
		public EditboxState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			__GlobalContext localGL;localGL = (__GlobalContext)GlobalContext;
			this.Prepare(false,false,GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			__GlobalContext localGL;localGL = (__GlobalContext)GlobalContext;
			// Each reset gives Text a new __IecString object, so anyone holding the old one keeps
			// it.
			Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
			Flags = 0;
			IsActive = false;
			Value = 0;
			Row = 0;
			Column = 0;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			__GlobalContext localGL;localGL = (__GlobalContext)GlobalContext;
			EditboxState localCopy;localCopy = new EditboxState(GlobalContext);
			localCopy.__MOVE(this,GlobalContext);
			return localCopy;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			EditboxState _inst_;_inst_ = (EditboxState)obj;
			// Text is filled through its own __MOVE instead of taking the source's reference, so
			// the copy's Text stays a separate object.
			Text.__MOVE(_inst_.Text);
			Flags = _inst_.Flags;
			IsActive = _inst_.IsActive;
			Value = _inst_.Value;
			Row = _inst_.Row;
			Column = _inst_.Column;
		}
		public virtual System.Boolean Prepare(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			this.__init(GlobalContext);
			System.Boolean __prettyName__rtv;
			__prettyName__rtv = false;
			return __prettyName__rtv;
		}
		
	}
}
