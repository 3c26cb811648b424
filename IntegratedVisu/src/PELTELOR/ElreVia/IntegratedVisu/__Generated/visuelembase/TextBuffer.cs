/*
 * Holds two char arrays, Text and Buffer, with no size given; __init assigns neither, so both are
 * null on a new instance. __getDeepCopy builds an instance through the context constructor and
 * then calls __MOVE, which assigns both arrays by reference. A copy therefore shares its arrays
 * with the source, and writes through either are seen by both.
 */
using System;

using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class TextBuffer  { // Begin of type TextBuffer
  
  
		public char[] Text; // args: []
  		public char[] Buffer; // args: []
  
		public TextBuffer(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;

			this.ResetState(false,false,GlobalContext);

		}  
  
		// type TextBuffer -----[funcandmeth]
		public virtual void __init(IGlobalContext GlobalContext) {
// Nothing is reset here, so ResetState leaves Text and Buffer as they are.
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;

} 
  
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;



			TextBuffer __DeepCopyObject= new TextBuffer(GlobalContext);
			__DeepCopyObject.__MOVE(this, GlobalContext);
			return __DeepCopyObject;

} 
  
		// method __MOVE -----[funcandmeth]
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {

var __typedObject= (TextBuffer)obj;
			 
 			// Reference assignment: the copy and the source end up holding the same two arrays.
 			this.Text= (char[])(__typedObject.Text); 
			this.Buffer= (char[])(__typedObject.Buffer); 

} 
  
		public virtual bool ResetState(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext) {
		 
				__init(GlobalContext);
 
// Always false.
bool result= false;
 
			return result;

}
	} // End of type TextBuffer

} // End of namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
