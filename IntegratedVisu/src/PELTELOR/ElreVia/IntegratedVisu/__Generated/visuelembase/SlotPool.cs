/*
 * Hands out and takes back slot numbers from a table of five flags. Allocate scans Used from index
 * 0 up to Capacity - 1, marks the first false entry true and returns its index, or returns -1 when
 * no free flag is found. Release clears the flag of the given slot. __init creates the flag array
 * with five entries and sets Capacity to 5, and __MOVE copies both the flags and the capacity into
 * this instance.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class SlotPool  { // Begin of type SlotPool
  
  
		public bool[] Used; // args: 5
  		public short Capacity;  
  
		public SlotPool(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;

			this.ResetState(false,false,GlobalContext);

		}  
  
		// type SlotPool -----[funcandmeth]
		public virtual void __init(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;


			this.Used=__ArrayCopy.__CREATE_4(new int[]{5},  GlobalContext );		
this.Capacity=((short)((int)(5)));		

} 
  
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;



			SlotPool __DeepCopyObject= new SlotPool(GlobalContext);
			__DeepCopyObject.__MOVE(this, GlobalContext);
			return __DeepCopyObject;

} 
  
		// method __MOVE -----[funcandmeth]
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {

var __typedObject= (SlotPool)obj;
			 
 			__ArrayCopy.__MOVE(__typedObject.Used,this.Used, GlobalContext );
			this.Capacity= (short)(__typedObject.Capacity); 

} 
  
		public virtual bool ResetState(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext) {
		 
				__init(GlobalContext);
 
bool result= false;
 
			return result;

} // end of method ResetState


		// method Allocate -----[funcandmeth]
		public virtual short Allocate(IGlobalContext GlobalContext) {
 
short result= 0;
			short __intrinsl__ret= 0;
			short slot = ((short)((int)((-1))));
			short index = ((short)((int)(0)));
			// With Capacity 0 or less the scan is skipped and -1 is returned.
			if (!(index > Capacity - 1)) { 
 for(; ; ) { 
				// The lowest free index wins: with slots 0 and 1 taken and slot 2 free, the call
				// marks 2 and returns 2.
				if (!( Used [ index ])) { 
					Used [ index ] =true;					
					slot=index;					
 break;
				}
  // The loop stops after checking index Capacity - 1; if no free flag was found by then, slot
  // stays -1.
  if(index >= Capacity - 1) break; else index++;}; 
			}
			 __intrinsl__ret= (short)(slot); __intrinsl__ret = (short)(__intrinsl__ret);			 result= __intrinsl__ret; 
			return  result;

} 
  

		// method Release -----[funcandmeth]
		public virtual void Release(short slot, IGlobalContext GlobalContext) {

			// Releasing an already free slot changes nothing, and an index outside the array
			// throws IndexOutOfRangeException.
			Used [ slot ] =false;

}  
  

		// method Cleanup -----[funcandmeth]
		public virtual void Cleanup(IGlobalContext GlobalContext) {

    } // end of method Cleanup 
	} // End of type SlotPool

} // End of namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
