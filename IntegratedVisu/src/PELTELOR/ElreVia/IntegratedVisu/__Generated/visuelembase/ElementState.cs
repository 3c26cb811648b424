/*
 * Holds a visual element's content, its parent list, and its offset, rotations and scale.
 * Construction runs Prepare and so __init, __getDeepCopy builds a new instance and fills it
 * through __MOVE, and __checksum folds the transform into one number.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	
	public class ElementState {
	
		public VisuElementData Content;
		public DialogOutputInfoList Parent;
		// The element's transform, as ElementTransform applies it: the offset, the rotation of its
		// centre about the origin, the scale in per mille and the rotation of its points.
		public cmpvisuhandler.VisuPoint Movement;
		public short Rotation;
		public short Scale;
		public short InteriorRotation;
		
		public ElementState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			__GlobalContext localGL;localGL = (__GlobalContext)GlobalContext;
			this.Prepare(false,false,GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			__GlobalContext localGL;localGL = (__GlobalContext)GlobalContext;
			Content = new VisuElementData(GlobalContext);
			Parent = null;
			Movement = new cmpvisuhandler.VisuPoint(GlobalContext);
			Rotation = 0;
			// 1000 per mille is a scale of one, so a fresh state is unscaled.
			Scale = 1000;
			InteriorRotation = 0;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			__GlobalContext localGL;localGL = (__GlobalContext)GlobalContext;
			ElementState localCopy;localCopy = new ElementState(GlobalContext);
			localCopy.__MOVE(this,GlobalContext);
			return localCopy;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			ElementState _inst_;_inst_ = (ElementState)obj;
			// Content and Movement are cloned through their own __getDeepCopy, while Parent stays
			// a shared reference to the same list.
			Content = (VisuElementData)_inst_.Content.__getDeepCopy(GlobalContext);
			Parent = _inst_.Parent;
			Movement = (cmpvisuhandler.VisuPoint)_inst_.Movement.__getDeepCopy(GlobalContext);
			Rotation = _inst_.Rotation;
			Scale = _inst_.Scale;
			InteriorRotation = _inst_.InteriorRotation;
		}
		/// <summary>
		/// Starts from zero. For Movement's checksum, then Rotation, Scale and InteriorRotation, it
		/// adds ror(value, 2, 32) and then applies ror(sum, 3, 32) to the running total. Content
		/// and Parent take no part, so states that differ only there give the same checksum.
		/// </summary>
		public virtual long __checksum(){
			long sum = 0;
			sum = sum + __Predefined.__Rotate.ror(Movement.__checksum(), 2, 32);
			sum = __Predefined.__Rotate.ror(sum, 3, 32);
			sum = sum + __Predefined.__Rotate.ror(Rotation, 2, 32);
			sum = __Predefined.__Rotate.ror(sum, 3, 32);
			sum = sum + __Predefined.__Rotate.ror(Scale, 2, 32);
			sum = __Predefined.__Rotate.ror(sum, 3, 32);
			sum = sum + __Predefined.__Rotate.ror(InteriorRotation, 2, 32);
			sum = __Predefined.__Rotate.ror(sum, 3, 32);
			return sum;
		}
		public virtual System.Boolean Prepare(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			this.__init(GlobalContext);
			System.Boolean __prettyName__rtv;
			__prettyName__rtv = false;
			return __prettyName__rtv;
		}
		
	}
}
