using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	/// <summary>
	/// Groups a colour pair and a fill scheme; both members get fresh instances on every reset.
	/// </summary>
	public class StyleSet  { // Begin of type StyleSet
  
  
		public ColorValue NormalColors;  
  		public FilledColorScheme AlarmColors;  
  
		public StyleSet(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;

			this.ResetState(false,false,GlobalContext);

		}  
  
		// type StyleSet -----[funcandmeth]
		public virtual void __init(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;


			// Replaces the objects each time, so references taken before a reset no longer reach
			// this set.
			this.NormalColors=new ColorValue(GlobalContext);			
this.AlarmColors=new FilledColorScheme(GlobalContext);			

} 
  
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;



			// The constructor builds throwaway members here, which __MOVE then replaces with
			// copies of the source's members.
			StyleSet __DeepCopyObject= new StyleSet(GlobalContext);
			__DeepCopyObject.__MOVE(this, GlobalContext);
			return __DeepCopyObject;

} 
  
		// method __MOVE -----[funcandmeth]
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {

var __typedObject= (StyleSet)obj;
			 
 			// Members are deep-copied, so the copy and the source never share NormalColors or
 			// AlarmColors; a null member in the source throws.
 			this.NormalColors=(ColorValue)__typedObject.NormalColors.__getDeepCopy(GlobalContext); 
			this.AlarmColors=(FilledColorScheme)__typedObject.AlarmColors.__getDeepCopy(GlobalContext); 

} 
  
		public virtual bool ResetState(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext) {
		 
				__init(GlobalContext);
 
bool result= false;
 
			return result;

} // end of method ResetState
	} // End of type StyleSet

} // End of namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
