/*
 * Keeps a history of short items in a ring with a cursor, so callers can push new entries and step
 * back and forth through them. Current, First and Last are slot indices that all wrap modulo
 * Visuelembase.VariableNames.ThumbnailCount through Increment and Decrement, which use a
 * ShortWrapper to hand back the moved index. Push writes after Current and makes that slot the new
 * Last, which drops any entries that were ahead of the cursor. Once the ring is full, Push also
 * advances First past the oldest item. MoveNext and MoveBack move the cursor between First and
 * Last. StopPoint records one chosen cursor position that callers can read back later.
 */
using System;
using System.Linq;

using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class RingBuffer  { // Begin of type RingBuffer
  
  
		/// <summary>
		/// 10 slots; index arithmetic wraps at ThumbnailCount, not at this length.
		/// </summary>
		public short[] Items; // args: 10
  		/// <summary>
  		/// Current is the cursor, First the oldest slot still kept and Last the newest; all three
  		/// are -1 while the ring is empty.
  		/// </summary>
  		public short Current;  
  		public short First;  
  		public short Last;  
  		/// <summary>
  		/// StopPointSet tells SetStopPoint whether StopPoint may still be moved; Push sets
  		/// StopPoint on the first item without setting this flag.
  		/// </summary>
  		public short StopPoint;  
  		public bool StopPointSet;  
  		public short Count;  
  
		public RingBuffer(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;

			this.ResetState(false,false,GlobalContext);

		}  
  
		// type RingBuffer -----[funcandmeth]
		public virtual void __init(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;


			this.Items=__ArrayCopy.__CREATE_1(new int[]{10},  GlobalContext );		
// Push, MoveBack and CanMoveBack treat First == -1 as an empty ring, and with Current == Last ==
// -1 both MoveNext and HasNext report nothing ahead.
this.Current=((short)((int)((-1))));		
this.First=((short)((int)((-1))));		
this.Last=((short)((int)((-1))));		
this.StopPoint=((short)((int)((-1))));		
this.StopPointSet=false;		
this.Count=((short)((int)(0)));		

} 
  
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;



			RingBuffer __DeepCopyObject= new RingBuffer(GlobalContext);
			__DeepCopyObject.__MOVE(this, GlobalContext);
			return __DeepCopyObject;

} 
  
		// method __MOVE -----[funcandmeth]
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {

var __typedObject= (RingBuffer)obj;
			 
 			// Copies the item values into this instance's own array, which the context constructor
 			// in __getDeepCopy has already allocated.
 			__ArrayCopy.__MOVE(__typedObject.Items,this.Items, GlobalContext );
			this.Current= (short)(__typedObject.Current); 
			this.First= (short)(__typedObject.First); 
			this.Last= (short)(__typedObject.Last); 
			this.StopPoint= (short)(__typedObject.StopPoint); 
			this.StopPointSet= (bool)(__typedObject.StopPointSet); 
			this.Count= (short)(__typedObject.Count); 

} 
  
		public virtual bool ResetState(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext) {
		 
				__init(GlobalContext);
 
bool result= false;
 
			return result;

} // end of method ResetState


//(*-1 if theres no item.*)
		// method GetPrevious -----[funcandmeth]
		public virtual short GetPrevious(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;
 
short result= 0;
			short __intrinsl__ret= 0;
			bool inRange;
 
			short item = ((short)((int)((-1))));
			short current = this.Current;
			short lowerBound = (short)(((short)((int)(1))));
			
 // Returns the item in the slot just below Current, without wrapping. Current must lie between 1
 // and ThumbnailCount, so Current 0 gives -1 even after the ring has wrapped; Current 3 reads
 // Items[2].
 inRange =(current >= lowerBound);
 if (inRange) { 
				 inRange =(current <= (__parentContext.Visuelembase.VariableNames.ThumbnailCount));
 if (inRange) { 
					if ((Current >= 1 && Current <= __parentContext.Visuelembase.VariableNames.ThumbnailCount)) { // array range check of this.Items  
						item=Items[(int)Current - 1];
					}
					
				 
}
				
 
} // end of if 
			 // Holds -1 whenever the range checks above failed.
			 __intrinsl__ret= (short)(item); __intrinsl__ret = (short)(__intrinsl__ret);			 result= __intrinsl__ret; 
			return  result;

} 
  
//(*-1 if theres no item.*)
		// method GetNext -----[funcandmeth]
		public virtual short GetNext(IGlobalContext GlobalContext) {
 
short result= 0;
			short __intrinsl__ret= 0;
			bool aboveLower;
			bool belowLast;
 
			short item = ((short)((int)((-1))));
			short current = this.Current;
			short lowerBound = (short)(((short)((int)((-1)))));
			short last = this.Last;
			
 // Returns the item in the slot just above Current, only when Current is at least 0 and below Last
 // in plain index order. With Current 1 and Last 2 it reads Items[2]; once the ring has wrapped so
 // that Last sits below Current, the result is -1.
 aboveLower =(current >= lowerBound);
 if (aboveLower) { 
				 belowLast =(current < last);
 if (belowLast) { 
					if ((Current >= 0 && Current < Last)) { 
						 item=Items [ Current + 1];
					}
					
				 
}
				
 
} // end of if 
			 __intrinsl__ret= (short)(item); __intrinsl__ret = (short)(__intrinsl__ret);			 result= __intrinsl__ret; 
			return  result;

} 
  

		// method MoveNext -----[funcandmeth]
		public virtual bool MoveNext(IGlobalContext GlobalContext) {
 
bool result= false;
 
			// The cursor is already at the newest entry, or the ring is empty (both are -1), so
			// nothing moves.
			if (Current == Last) { 
				 result= false; 
				return result;
			}
			
 // The ShortWrapper carries the index into Increment, which writes the wrapped value back; Current
 // then takes that value.
 ShortWrapper index = new ShortWrapper();			 index.value = Current; Increment(index, GlobalContext);			 Current=index.value;					 result= true; 
			return result;

} 
  
		// method Increment -----[funcandmeth]
		public virtual bool Increment(ShortWrapper index, IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;
 
bool result= false;
			// Computes (value + 1) modulo ThumbnailCount. With ThumbnailCount 3, 2 becomes 0 and
			// -1 becomes 0, which is how the first Push lands on slot 0.
			index.value=((short)((((index.value + ((short)((int)(1))))) % (__parentContext.Visuelembase.VariableNames.ThumbnailCount))));			 result= false; 
			return result;

} 
  

		// method Push -----[funcandmeth]
		public virtual bool Push(short item, IGlobalContext GlobalContext) {
 
bool result= false;
			bool started= false;
			ShortWrapper index;
			// On the very first push, First moves from -1 to 0 and StopPoint is set to that slot.
			// The started flag keeps the check below from advancing First in the same call.
			if (First == ((short)((int)((-1))))) { 
 index = new ShortWrapper(); index.value = First; Increment(index, GlobalContext);				First=index.value;						StopPoint=First;						started=true;
			}
			
 // Steps Current forward, stores the item there and makes it the newest entry. If the cursor had
 // been moved back, the entries after it are dropped because Last now equals Current.
 index = new ShortWrapper(); index.value = Current; Increment(index, GlobalContext);			Current=index.value;						Items [ Current ] =item;							Last=Current;					if ((Current == First && !(started))) { 
 // The write landed on the oldest slot, so First moves past it. With ThumbnailCount 3, pushing a,
 // b, c and d gives First 1 and Last 0, holding b, c and d.
 index = new ShortWrapper(); index.value = First; Increment(index, GlobalContext);				First=index.value;			}
			

			// Push always returns false.
			return result;

} 
  

		// method GetStopPointItem -----[funcandmeth]
		public virtual short GetStopPointItem(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;
 
short result= 0;
			short __intrinsl__ret= 0;
			short item = ((short)((int)((-1))));
			bool inRange;
			short stopPoint = this.StopPoint;
			short lowerBound = (short)(((short)((int)(0))));
			short upperBound = (__parentContext.Visuelembase.VariableNames.ThumbnailCount);
			
 // Reads Items[StopPoint] only when StopPoint lies in 0 to ThumbnailCount - 1, so it gives -1
 // before anything has been pushed.
 inRange =(stopPoint >= lowerBound);
 if (inRange) { 
				 inRange =(stopPoint < upperBound);
 if (inRange) { 
					 item=Items [ StopPoint ];
				}
				
 
} // end of if 
			 __intrinsl__ret= (short)(item); __intrinsl__ret = (short)(__intrinsl__ret);			 result= __intrinsl__ret; 
			return  result;

} 
  

		// method CanMoveBack -----[funcandmeth]
		public virtual bool CanMoveBack(IGlobalContext GlobalContext) {
 
bool result= false;
 
			// CanMoveBack answers false for an empty ring or when the cursor is at the oldest
			// entry, the same tests MoveBack makes before it moves.
			if (First == ((short)((int)((-1))))) { 
				 result= false; 
				return result;
			}
			
 if (First == Current) { 
				 result= false; 
				return result;
			}
			
 result=true; 
			return result;

} 
  

		// method MoveBack -----[funcandmeth]
		public virtual bool MoveBack(IGlobalContext GlobalContext) {
 
bool result= false;
			 
			// Refuses to move on an empty ring or at the oldest entry and returns false without
			// changing Current.
			if (First == ((short)((int)((-1))))) { 
				 result= false; 
				return result;
			}
			
 if (First == Current) { 
				 result= false; 
				return result;
			}
			
 // Steps Current back one slot with wrap-around, so from slot 0 it goes to slot ThumbnailCount - 1
 // when that is still after First in ring order.
 ShortWrapper index = new ShortWrapper();			 index.value = Current; Decrement(index, GlobalContext);			 Current=index.value;						 result=true; 
			return result;

} 
  

		// method ResetStopPoint -----[funcandmeth]
		public virtual void ResetStopPoint(IGlobalContext GlobalContext) {

			// Moves StopPoint to the cursor and clears the flag, so the next SetStopPoint call may
			// move it again.
			StopPoint=Current;			StopPointSet=false;

} 
  

		// method GetCurrent -----[funcandmeth]
		public virtual short GetCurrent(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;
 
short result= 0;
			short __intrinsl__ret= 0;
			short item = ((short)((int)((-1))));
			bool inRange;
			short current = this.Current;
			short lowerBound = (short)(((short)((int)(0))));
			short upperBound = (__parentContext.Visuelembase.VariableNames.ThumbnailCount);
			
 // Returns Items[Current] only when Current lies in 0 to ThumbnailCount - 1, and -1 otherwise, for
 // example on an empty ring.
 inRange =(current >= lowerBound);
 if (inRange) { 
				 inRange =(current < upperBound);
 if (inRange) { 
					 item=Items [ Current ];
				}
				
 
} // end of if 
			 __intrinsl__ret= (short)(item); __intrinsl__ret = (short)(__intrinsl__ret);			 result= __intrinsl__ret; 
			return  result;

} 
  

		// method Decrement -----[funcandmeth]
		public virtual bool Decrement(ShortWrapper index, IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;
 
bool result= false;
 
			// Adds ThumbnailCount - 1 before the modulo so the result never goes negative. With
			// ThumbnailCount 3, 0 becomes 2 and 2 becomes 1.
			index.value=((short)((((index.value + ((__parentContext.Visuelembase.VariableNames.ThumbnailCount)) + ((short)((int)((-1)))))) % (__parentContext.Visuelembase.VariableNames.ThumbnailCount))));			result= false; 
			return result;

} 
  

		// method HasNext -----[funcandmeth]
		public virtual bool HasNext(IGlobalContext GlobalContext) {
 
bool result= false;
 
			// HasNext uses the same test as MoveNext, so it answers whether a MoveNext call would
			// move.
			if (Current == Last) { 
				result=false;				return result;
			}
			

			result=true;			 
			return result;

} 
  
		// method Cleanup -----[funcandmeth]
		public virtual void Cleanup(IGlobalContext GlobalContext) {

    } // end of method Cleanup 


//(*Sets the stop point unless it is already set.*)
		// method SetStopPoint -----[funcandmeth]
		public virtual void SetStopPoint(IGlobalContext GlobalContext) {

			// The first call after a reset keeps the cursor position, and later calls do nothing
			// until ResetStopPoint clears StopPointSet.
			if (!(StopPointSet)) { 
				StopPoint=Current;				StopPointSet=true;
			}

}
	} // End of type RingBuffer

} // End of namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
