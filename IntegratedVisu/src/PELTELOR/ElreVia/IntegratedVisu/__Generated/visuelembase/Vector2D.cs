/*
 * Holds a 2-D float vector together with its length and unit direction, which Set keeps
 * consistent. Set stores x and y and computes the length as the square root of x² + y². It then
 * either fills UnitX and UnitY by dividing by that length or, when IsNearZero says the length is
 * below 0.0001, sets all five fields to zero. Add and Subtract read the other vector through GetX
 * and GetY and pass the result through Set, so the length and unit components are recomputed.
 * Scale multiplies X, Y and Length directly and leaves the unit components as they were.
 */
using System;

using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class Vector2D  { // Begin of type Vector2D
  
  
		public float X;  
  		public float Y;  
  		public float UnitX;  
  		public float UnitY;  
  		public float Length;  
  
		public Vector2D(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;

			this.ResetState(false,false,GlobalContext);

		}  
  
		// type Vector2D -----[funcandmeth]
		public virtual void __init(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;


			// All five fields start at 0, which is the same state Set produces for a near-zero
			// vector.
			this.X=0.0f;		
this.Y=0.0f;		
this.UnitX=0.0f;		
this.UnitY=0.0f;		
this.Length=0.0f;		

} 
  
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;



			// Runs a full __init first, and then __MOVE copies all five stored values, so the
			// copy's length and unit vector are not recomputed.
			Vector2D __DeepCopyObject= new Vector2D(GlobalContext);
			__DeepCopyObject.__MOVE(this, GlobalContext);
			return __DeepCopyObject;

} 
  
		// method __MOVE -----[funcandmeth]
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {

var __typedObject= (Vector2D)obj;
			 
 			this.X= (float)(__typedObject.X); 
			this.Y= (float)(__typedObject.Y); 
			this.UnitX= (float)(__typedObject.UnitX); 
			this.UnitY= (float)(__typedObject.UnitY); 
			this.Length= (float)(__typedObject.Length); 

} 
  
		public virtual bool ResetState(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext) {
		 
				__init(GlobalContext);
 
bool result= false;
 
			return result;

} // end of method ResetState


		// method Scale -----[funcandmeth]
		public virtual void Scale(float value, IGlobalContext GlobalContext) {

			// Length is multiplied rather than recomputed. A negative factor therefore makes
			// Length negative, while UnitX and UnitY keep their old signs.
			this.X=(float)(this.X * value);			
this.Y=(float)(this.Y * value);			
this.Length=(float)(this.Length * value);			

} 
  

		// method Set -----[funcandmeth]
		public virtual void Set(float x, float y, IGlobalContext GlobalContext) {

			this.X=x;
			this.Y=y;
			// Example: Set(3, 4) gives Length 5, UnitX 0.6 and UnitY 0.8.
			this.Length=(float)Math.Sqrt(Math.Pow(this.X, 2.0) + Math.Pow(y, 2.0));
			// A length below 0.0001 counts as zero, so Set(0.00005, 0) clears X as well, and no
			// division by a tiny length takes place.
			if (this.IsNearZero((float)(this.Length), GlobalContext) ) { 
				this.X=0.0f;					
this.UnitX=0.0f;					
this.Y=0.0f;					
this.UnitY=0.0f;					
this.Length=0.0f;					
 
			}
			else	
			{
				// Dividing by the length gives the direction with length 1; this branch runs only
				// when the length is at least 0.0001.
				this.UnitX=(float)(this.X / this.Length);				
				this.UnitY=(float)(this.Y / this.Length);				
			}

} 
  

		// method GetLength -----[funcandmeth]
		public virtual float GetLength(IGlobalContext GlobalContext) {
 
float result= 0.0f;
			float __intrinsl__ret= 0.0f;
			// GetLength returns the stored Length without recomputing it, so after Scale it
			// reflects the scaled value.
			float __stack0 = this.Length;			
 __intrinsl__ret= (float)(__stack0); __intrinsl__ret = (float)(__intrinsl__ret);			 result= __intrinsl__ret; 
			return  result;

} 
  

		// method GetX -----[funcandmeth]
		public virtual float GetX(IGlobalContext GlobalContext) {
 
float result= 0.0f;
			float __intrinsl__ret= 0.0f;
			float __stack0 = this.X;			
 __intrinsl__ret= (float)(__stack0); __intrinsl__ret = (float)(__intrinsl__ret);			 result= __intrinsl__ret; 
			return  result;

} 
  

		// method GetY -----[funcandmeth]
		public virtual float GetY(IGlobalContext GlobalContext) {
 
float result= 0.0f;
			float __intrinsl__ret= 0.0f;
			float __stack0 = this.Y;			
 __intrinsl__ret= (float)(__stack0); __intrinsl__ret = (float)(__intrinsl__ret);			 result= __intrinsl__ret; 
			return  result;

} 
  

		// method GetUnitY -----[funcandmeth]
		public virtual float GetUnitY(IGlobalContext GlobalContext) {
 
float result= 0.0f;
			float __intrinsl__ret= 0.0f;
			float __stack0 = this.UnitY;			
 __intrinsl__ret= (float)(__stack0); __intrinsl__ret = (float)(__intrinsl__ret);			 result= __intrinsl__ret; 
			return  result;

} 
  

		// method GetUnitX -----[funcandmeth]
		public virtual float GetUnitX(IGlobalContext GlobalContext) {
 
float result= 0.0f;
			float __intrinsl__ret= 0.0f;
			float __stack0 = this.UnitX;			
 __intrinsl__ret= (float)(__stack0); __intrinsl__ret = (float)(__intrinsl__ret);			 result= __intrinsl__ret; 
			return  result;

} 
  

		// method Add -----[funcandmeth]
		public virtual void Add(Vector2D other, IGlobalContext GlobalContext) {

			// Example: (1, 0) plus (0, 1) gives (1, 1) with Length about 1.414 and a unit vector
			// of about (0.707, 0.707).
			this.Set((float)(this.X + other.GetX(GlobalContext)), (float)(this.Y + other.GetY(GlobalContext)), GlobalContext);

} 
  

		// method Subtract -----[funcandmeth]
		public virtual void Subtract(Vector2D other, IGlobalContext GlobalContext) {

			// Goes through Set like Add, so subtracting a vector from itself yields the all-zero
			// state.
			this.Set((float)(this.X - other.GetX(GlobalContext)), (float)(this.Y - other.GetY(GlobalContext)), GlobalContext);

} 
  

		// method IsNearZero -----[funcandmeth]
		public virtual bool IsNearZero(float value, IGlobalContext GlobalContext) {
 
bool result= false;
			bool __intrinsl__ret= false;
			float left = value;
			float threshold = (float)(0.0001f);
			// Strict less-than against 0.0001 with no absolute value, so any negative input counts
			// as near zero; Set only passes it results of Math.Sqrt.
			bool                 __val_stackvar1         = left <                 threshold                ;
 __intrinsl__ret = (bool)(__val_stackvar1); __intrinsl__ret = (bool)(__intrinsl__ret);			 result= __intrinsl__ret; 
			return  result;

} 
  

		// method Cleanup -----[funcandmeth]
		public virtual void Cleanup(IGlobalContext GlobalContext) {

    } // end of method Cleanup 

	} // End of type Vector2D

} // End of namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
