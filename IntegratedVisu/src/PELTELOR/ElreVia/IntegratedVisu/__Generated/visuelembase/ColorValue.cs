/*
 * Holds two long values, PrimaryColor and SecondaryColor, and follows the life cycle shared by the
 * types in this folder. The context constructor runs ResetState, which calls __init to set both
 * fields to fixed start values. __getDeepCopy builds a bare instance with the parameterless
 * constructor and fills it through __MOVE, which copies both fields from another ColorValue.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class ColorValue  { // Begin of type ColorValue
  
  
		public long PrimaryColor;  
  		public long SecondaryColor;  
  
		public ColorValue(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;

			this.ResetState(false,false,GlobalContext);

		}  
  
 		/// <summary>
 		/// Skips ResetState, so both fields stay 0 until __MOVE or __init writes them;
 		/// __getDeepCopy relies on __MOVE filling them straight away.
 		/// </summary>
 		public ColorValue() { } // used by __getDeepCopy 
  
		// type ColorValue -----[funcandmeth]
		public virtual void __init(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;


			this.PrimaryColor=4278190080;		
this.SecondaryColor=4294967295;		

} 
  
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;



			ColorValue __DeepCopyObject= new ColorValue();
			__DeepCopyObject.__MOVE(this, GlobalContext);
			return __DeepCopyObject;

} 
  
		// method __MOVE -----[funcandmeth]
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {

// A non-ColorValue obj throws InvalidCastException here, and a null obj throws on the first field
// read below.
var __typedObject= (ColorValue)obj;
			 
 			this.PrimaryColor= (long)(__typedObject.PrimaryColor); 
			this.SecondaryColor= (long)(__typedObject.SecondaryColor); 

} 
  
		public virtual bool ResetState(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext) {
		 
				__init(GlobalContext);
 
// ResetState always reports false and reads neither initRetains nor inCopyCode.
bool result= false;
 
			return result;

} // end of method ResetState
	} // End of type ColorValue

} // End of namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
