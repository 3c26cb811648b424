/*
 * Holds the state of a set of dialogs: a DialogIds array with a DialogCount, two 20-entry short
 * tables that start filled with -1, an active and a pending index, a dialog reference and a long
 * Timestamp. The context constructor runs ResetState, which calls __init to rebuild every field.
 * __getDeepCopy creates a fully reset instance and then overwrites it with __MOVE. __MOVE copies
 * the two 20-entry tables element by element, but assigns DialogIds and Dialog by reference, so a
 * copy and its source share those two objects.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class DialogState2  { // Begin of type DialogState2
  
  
		/// <summary>
		/// Has no fixed size; __init sets it to null and nothing in this type allocates it.
		/// </summary>
		public short[] DialogIds; // args: []
  		public short DialogCount;  
  		/// <summary>
  		/// 20 entries, each -1 after __init; DialogSlots below has the same shape and start value.
  		/// </summary>
  		public short[] ClientIds; // args: 20
  		public short[] DialogSlots; // args: 20
  		public short ActiveIndex;  
  		public short PendingIndex;  
  		public IVisualisationDialogIEC Dialog;  
  		public long Timestamp;  
  
		public DialogState2(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;

			this.ResetState(false,false,GlobalContext);

		}  
  
		// type DialogState2 -----[funcandmeth]
		public virtual void __init(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;


			this.DialogIds=null;		
this.DialogCount=((short)((int)(0)));		
// The array is created with length 20, and then each index from 0 to 19 is set to -1 one at a
// time, so -1 is what every entry holds after a reset.
this.ClientIds=__ArrayCopy.__CREATE_1(new int[]{20},  GlobalContext );		
this.ClientIds [0] =((short)((int)((-1))));		
this.ClientIds [1] =((short)((int)((-1))));		
this.ClientIds [2] =((short)((int)((-1))));		
this.ClientIds [3] =((short)((int)((-1))));		
this.ClientIds [4] =((short)((int)((-1))));		
this.ClientIds [5] =((short)((int)((-1))));		
this.ClientIds [6] =((short)((int)((-1))));		
this.ClientIds [7] =((short)((int)((-1))));		
this.ClientIds [8] =((short)((int)((-1))));		
this.ClientIds [9] =((short)((int)((-1))));		
this.ClientIds [10] =((short)((int)((-1))));		
this.ClientIds [11] =((short)((int)((-1))));		
this.ClientIds [12] =((short)((int)((-1))));		
this.ClientIds [13] =((short)((int)((-1))));		
this.ClientIds [14] =((short)((int)((-1))));		
this.ClientIds [15] =((short)((int)((-1))));		
this.ClientIds [16] =((short)((int)((-1))));		
this.ClientIds [17] =((short)((int)((-1))));		
this.ClientIds [18] =((short)((int)((-1))));		
this.ClientIds [19] =((short)((int)((-1))));		
// Filled the same way as ClientIds, so both tables leave __init in the same all -1 state.
this.DialogSlots=__ArrayCopy.__CREATE_1(new int[]{20},  GlobalContext );		
this.DialogSlots [0] =((short)((int)((-1))));		
this.DialogSlots [1] =((short)((int)((-1))));		
this.DialogSlots [2] =((short)((int)((-1))));		
this.DialogSlots [3] =((short)((int)((-1))));		
this.DialogSlots [4] =((short)((int)((-1))));		
this.DialogSlots [5] =((short)((int)((-1))));		
this.DialogSlots [6] =((short)((int)((-1))));		
this.DialogSlots [7] =((short)((int)((-1))));		
this.DialogSlots [8] =((short)((int)((-1))));		
this.DialogSlots [9] =((short)((int)((-1))));		
this.DialogSlots [10] =((short)((int)((-1))));		
this.DialogSlots [11] =((short)((int)((-1))));		
this.DialogSlots [12] =((short)((int)((-1))));		
this.DialogSlots [13] =((short)((int)((-1))));		
this.DialogSlots [14] =((short)((int)((-1))));		
this.DialogSlots [15] =((short)((int)((-1))));		
this.DialogSlots [16] =((short)((int)((-1))));		
this.DialogSlots [17] =((short)((int)((-1))));		
this.DialogSlots [18] =((short)((int)((-1))));		
this.DialogSlots [19] =((short)((int)((-1))));		
// Both indices start at 0, not at the -1 used for table entries.
this.ActiveIndex=((short)((int)(0)));		
this.PendingIndex=((short)((int)(0)));		
this.Dialog=null;		
this.Timestamp=0;		

} 
  
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;



			// There is no bare constructor for this type, so the copy first runs a full __init,
			// which allocates both 20-entry tables that __MOVE then fills.
			DialogState2 __DeepCopyObject= new DialogState2(GlobalContext);
			__DeepCopyObject.__MOVE(this, GlobalContext);
			return __DeepCopyObject;

} 
  
		// method __MOVE -----[funcandmeth]
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {

var __typedObject= (DialogState2)obj;
			 
 			// This is a reference assignment. The copy and the source hold the same DialogIds
 			// array, so a change made through either one is seen by both.
 			this.DialogIds= (short[])(__typedObject.DialogIds); 
			this.DialogCount= (short)(__typedObject.DialogCount); 
			// Copies the element values into this instance's own ClientIds array, so both arrays
			// must already exist; on a freshly constructed target they do, because __init
			// allocates them.
			__ArrayCopy.__MOVE(__typedObject.ClientIds,this.ClientIds, GlobalContext );
			__ArrayCopy.__MOVE(__typedObject.DialogSlots,this.DialogSlots, GlobalContext );
			this.ActiveIndex= (short)(__typedObject.ActiveIndex); 
			this.PendingIndex= (short)(__typedObject.PendingIndex); 
			// The dialog object is shared with the source, not duplicated.
			this.Dialog= (IVisualisationDialogIEC)(__typedObject.Dialog); 
			this.Timestamp= (long)(__typedObject.Timestamp); 

} 
  
		public virtual bool ResetState(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext) {
		 
				__init(GlobalContext);
 
// Always false; the two flags are not read.
bool result= false;
 
			return result;

} // end of method ResetState
	} // End of type DialogState2

} // End of namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
