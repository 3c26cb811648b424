/*
 * Holds a Column and a Row as shorts, both 0 after __init. The context constructor runs ResetState
 * to set them. __getDeepCopy uses the bare constructor and then __MOVE, which copies both values
 * from another GridPosition.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class GridPosition  { // Begin of type GridPosition
  
  
		public short Column;  
  		public short Row;  
  
		public GridPosition(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;

			this.ResetState(false,false,GlobalContext);

		}  
  
 		/// <summary>
 		/// Leaves Column and Row at their default 0 without running ResetState; __getDeepCopy
 		/// overwrites them through __MOVE at once.
 		/// </summary>
 		public GridPosition() { } // used by __getDeepCopy 
  
		// type GridPosition -----[funcandmeth]
		public virtual void __init(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;


			this.Column=((short)((int)(0)));		
this.Row=((short)((int)(0)));		

} 
  
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;



			GridPosition __DeepCopyObject= new GridPosition();
			__DeepCopyObject.__MOVE(this, GlobalContext);
			return __DeepCopyObject;

} 
  
		// method __MOVE -----[funcandmeth]
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {

// A non-GridPosition obj throws InvalidCastException, and a null obj throws when Column is read.
var __typedObject= (GridPosition)obj;
			 
 			this.Column= (short)(__typedObject.Column); 
			this.Row= (short)(__typedObject.Row); 

} 
  
		public virtual bool ResetState(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext) {
		 
				__init(GlobalContext);
 
// ResetState always returns false, whatever its flags are.
bool result= false;
 
			return result;

}
	} // End of type GridPosition

} // End of namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
