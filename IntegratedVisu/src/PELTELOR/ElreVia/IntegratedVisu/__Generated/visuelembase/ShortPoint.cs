/*
 * Holds a pair of short coordinates, X and Y, which __init resets to 0. __getDeepCopy builds a
 * bare instance and copies both coordinates into it through __MOVE.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class ShortPoint  { // Begin of type ShortPoint
  
  
		public short X;  
  		public short Y;  
  
		public ShortPoint(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;

			this.ResetState(false,false,GlobalContext);

		}  
  
 		/// <summary>
 		/// Skips ResetState; the fields keep their default 0, which is also what __init would set.
 		/// </summary>
 		public ShortPoint() { } // used by __getDeepCopy 
  
		// type ShortPoint -----[funcandmeth]
		public virtual void __init(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;


			this.X=0;		
this.Y=0;		

} 
  
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;



			ShortPoint __DeepCopyObject= new ShortPoint();
			__DeepCopyObject.__MOVE(this, GlobalContext);
			return __DeepCopyObject;

} 
  
		// method __MOVE -----[funcandmeth]
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {

// A non-ShortPoint obj throws InvalidCastException, and a null obj throws on the first field read.
var __typedObject= (ShortPoint)obj;
			 
 			this.X= (short)(__typedObject.X); 
			this.Y= (short)(__typedObject.Y); 

} 
  
		public virtual bool ResetState(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext) {
		 
				__init(GlobalContext);
 
// Always false.
bool result= false;
 
			return result;

}
	} // End of type ShortPoint

} // End of namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
