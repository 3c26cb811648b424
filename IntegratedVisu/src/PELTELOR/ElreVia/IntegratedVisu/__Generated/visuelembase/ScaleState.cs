/*
 * Holds three shorts, Mode, Step and Position, which __init resets to 1, 0 and 0. The context
 * constructor runs ResetState, which calls __init. __getDeepCopy builds a reset instance and then
 * overwrites all three fields through __MOVE, which copies them from another ScaleState.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class ScaleState  { // Begin of type ScaleState
  
  
		public short Mode;  
  		public short Step;  
  		public short Position;  
  
		public ScaleState(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;

			this.ResetState(false,false,GlobalContext);

		}  
  
		// type ScaleState -----[funcandmeth]
		public virtual void __init(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;


			// Mode starts at 1 while Step and Position start at 0.
			this.Mode=((short)((int)(1)));		
this.Step=((short)((int)(0)));		
this.Position=((short)((int)(0)));		

} 
  
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;



			ScaleState __DeepCopyObject= new ScaleState(GlobalContext);
			__DeepCopyObject.__MOVE(this, GlobalContext);
			return __DeepCopyObject;

} 
  
		// method __MOVE -----[funcandmeth]
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {

// A non-ScaleState obj throws InvalidCastException, and a null obj throws on the first field read.
var __typedObject= (ScaleState)obj;
			 
 			this.Mode= (short)(__typedObject.Mode); 
			this.Step= (short)(__typedObject.Step); 
			this.Position= (short)(__typedObject.Position); 

} 
  
		public virtual bool ResetState(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext) {
		 
				__init(GlobalContext);
 
// ResetState always returns false and ignores both flags.
bool result= false;
 
			return result;

}
	} // End of type ScaleState

} // End of namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
