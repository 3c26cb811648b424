/*
 * Holds two shorts, Mode and Position, which __init resets to 1 and 0. The context constructor
 * runs ResetState, which calls __init. __getDeepCopy builds a fully reset instance the same way
 * and then overwrites both fields through __MOVE, which copies the values from another PlayState.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class PlayState  { // Begin of type PlayState
  
  
		public short Mode;  
  		public short Position;  
  
		public PlayState(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;

			this.ResetState(false,false,GlobalContext);

		}  
  
		// type PlayState -----[funcandmeth]
		public virtual void __init(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;


			// Mode starts at 1, not 0, so a new or reset instance holds 1 until it is changed.
			this.Mode=((short)((int)(1)));		
this.Position=((short)((int)(0)));		

} 
  
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;



			PlayState __DeepCopyObject= new PlayState(GlobalContext);
			__DeepCopyObject.__MOVE(this, GlobalContext);
			return __DeepCopyObject;

} 
  
		// method __MOVE -----[funcandmeth]
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {

var __typedObject= (PlayState)obj;
			 
 			this.Mode= (short)(__typedObject.Mode); 
			this.Position= (short)(__typedObject.Position); 

} 
  
		public virtual bool ResetState(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext) {
		 
				__init(GlobalContext);
 
// Always false; initRetains and inCopyCode are ignored.
bool result= false;
 
			return result;

}
	} // End of type PlayState

} // End of namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
