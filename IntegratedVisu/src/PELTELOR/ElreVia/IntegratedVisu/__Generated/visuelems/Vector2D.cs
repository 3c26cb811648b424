/*
 * A mutable 2D vector that stores its X and Y components along with a cached length and unit
 * direction. SetXY is where the length and unit components are recomputed, and Add and Subtract go
 * through it. Scale changes the components and the length directly. Construction calls Reset,
 * which calls __init, so every field starts at zero. __getDeepCopy builds a fresh instance and
 * copies all fields into it through __MOVE.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	public class Vector2D
	{
		public float X;
		public float Y;
		/// <summary>
		/// NormX and NormY hold the unit direction and are assigned only in SetXY; they are zero
		/// whenever the vector has been snapped to zero.
		/// </summary>
		public float NormX;
		public float NormY;
		public float Length;
		public Vector2D(IGlobalContext GlobalContext)
		{
			
			__GlobalContext f=(__GlobalContext)GlobalContext;
			Reset(false,false,GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			
			__GlobalContext f=(__GlobalContext)GlobalContext;
			X = 0f;
			Y = 0f;
			NormX = 0f;
			NormY = 0f;
			Length = 0f;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			
			__GlobalContext f=(__GlobalContext)GlobalContext;
			Vector2D i = (Vector2D)(new Vector2D(GlobalContext));
			// __MOVE copies the cached Length and Norm fields as well, so the copy needs no
			// recomputation.
			i.__MOVE(this,GlobalContext);
			return i;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Vector2D f=(Vector2D)obj;
			X = (float)f.X;
			Y = (float)f.Y;
			NormX = (float)f.NormX;
			NormY = (float)f.NormY;
			Length = (float)f.Length;
		}
		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			
			__init(GlobalContext);
			bool f=false;
			return f;
		}
		public virtual void Scale(float value, IGlobalContext GlobalContext)
		{
			
			// Length is scaled along with the components while NormX and NormY are left as they
			// are; for example, (3,4) with length 5 scaled by 2 becomes (6,8) with length 10.
			X=(float)(X*value);
			Y=(float)(Y*value);
			Length=(float)(Length*value);
		}
		public virtual void SetXY(float x, float y, IGlobalContext GlobalContext)
		{
			
			X=(float)x;
			Y=(float)y;
			// For example, (3,4) gives sqrt(9+16)=5.
			Length=(float)(float)Math.Sqrt(Math.Pow(X, 2)+Math.Pow(y, 2));
			// Lengths below 0.0001 reset every field to zero, so the division below never uses a
			// near-zero length.
			if(IsNearZero((float)Length, GlobalContext))
			{
						X=(float)0f;
						NormX=(float)0f;
						Y=(float)0f;
						NormY=(float)0f;
						Length=(float)0f;
					}
			else
			{
						// For (3,4) with length 5, this gives NormX 0.6 and NormY 0.8.
						NormX=(float)(X/Length);
						NormY=(float)(Y/Length);
					}
		}
		public virtual float GetLength(IGlobalContext GlobalContext)
		{
			
			float f=0f;
			float i=0;
			i=(float)Length;
			f=(float)i;
			return f;
		}
		public virtual float GetX(IGlobalContext GlobalContext)
		{
			
			float f=0f;
			float i=0;
			i=(float)X;
			f=(float)i;
			return f;
		}
		public virtual float GetY(IGlobalContext GlobalContext)
		{
			
			float f=0f;
			float i=0;
			i=(float)Y;
			f=(float)i;
			return f;
		}
		public virtual float GetNormY(IGlobalContext GlobalContext)
		{
			
			float f=0f;
			float i=0;
			i=(float)NormY;
			f=(float)i;
			return f;
		}
		public virtual float GetNormX(IGlobalContext GlobalContext)
		{
			
			float f=0f;
			float i=0;
			i=(float)NormX;
			f=(float)i;
			return f;
		}
		public virtual void Add(Vector2D other, IGlobalContext GlobalContext)
		{
			
			// Routing the sum through SetXY recomputes the length and unit direction.
			SetXY((float)(X+other.GetX(GlobalContext)), (float)(Y+other.GetY(GlobalContext)), GlobalContext);
		}
		public virtual void Subtract(Vector2D other, IGlobalContext GlobalContext)
		{
			
			SetXY((float)(X-other.GetX(GlobalContext)), (float)(Y-other.GetY(GlobalContext)), GlobalContext);
		}
		public virtual bool IsNearZero(float value, IGlobalContext GlobalContext)
		{
			
			bool f=false;
			float i=(float)0.0001f;
			// The comparison is strict, so exactly 0.0001 does not count as near zero.
			f=value< i;
			return f;
		}
		public virtual void Update(IGlobalContext GlobalContext)
		{
			
		}
	}
}
