using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Xml.Serialization;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	/// <summary>
	/// Alarm entry whose linked variables are only read or written when they are not the same
	/// reference as E.yd. Each getter then returns its default (empty string, 0 or false) and each
	/// setter does nothing.
	/// </summary>
	public class Poo
	{
		/// <summary>
		/// The client data.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ami;
		public long arId;
		public long clColor;
		public bool gone;
		/// <summary>
		/// comment: IEC-string
		/// </summary>
		public visuelembase.OnlineVariableBinding commentVariable;
		public visuelembase.OnlineVariableValue positionVariable;
		public visuelembase.OnlineVariableValue numberVariable;
		public visuelembase.BoolVariable flagVariable;
		/// <summary>
		/// Initializes a new instance of this function block
		/// </summary>
		/// <param name="GlobalContext">A reference to the global context.</param>
		public Poo(IGlobalContext GlobalContext)
		{
			__GlobalContext __gc__ = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Performs the initialization of the external unit.
		/// </summary>
		/// <param name="GlobalContext">A reference to the global context.</param>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __gc__ = (__GlobalContext) GlobalContext;
			ami = null;
			// Starts at 4294967295, the largest unsigned 32-bit value, held in a long.
			arId = 4294967295L;
			// 4278190080 is 0xFF000000; seen as 32-bit ARGB, that is alpha 255 with red, green and
			// blue at 0.
			clColor = 4278190080L;
			gone = false;
			// These links start as null, not E.yd. The reference checks below only skip the E.yd
			// value, so a getter or setter called before a link is assigned would dereference null
			// unless E.yd is itself null.
			commentVariable = null;
			positionVariable = null;
			numberVariable = null;
			flagVariable = null;
		}
		
		/// <summary>
		/// Performs a deep copy of this instance.
		/// </summary>
		/// <param name="GlobalContext">A reference to the global context.</param>
		/// <returns>The deep copy of this instance.</returns>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __gc__ = (__GlobalContext) GlobalContext;
			Poo retVal = new Poo(GlobalContext);
			retVal.__MOVE(this, GlobalContext);
			return retVal;
		}
		
		/// <summary>
		/// MOVE operation
		/// </summary>
		/// <param name="obj">A structure variable of type visuelemsalarm.Poo.</param>
		/// <param name="GlobalContext">A reference to the global context.</param>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Poo __casted = (Poo) obj;
			
			// Only the references are copied, so the copy still reads and writes the same linked
			// variables and client data as the source.
			ami = __casted.ami;
			
			arId = __casted.arId;
			
			clColor = __casted.clColor;
			
			gone = __casted.gone;
			
			commentVariable = __casted.commentVariable;
			
			positionVariable = __casted.positionVariable;
			
			numberVariable = __casted.numberVariable;
			
			flagVariable = __casted.flagVariable;
		}
		
		/// <summary>
		/// ARM operation
		/// </summary>
		/// <param name="warmRestart"><code>true</code> if warm restart</param>
		/// <param name="coldRestart"><code>true</code> if cold restart</param>
		/// <param name="GlobalContext">A reference to the global context.</param>
		/// <returns>Always <code>false</code>.</returns>
		public virtual bool arm(bool warmRestart, bool coldRestart, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool retVal = false;
			return retVal;
		}
		
		/// <summary>
		/// get comment
		/// </summary>
		/// <param name="GlobalContext">A reference to the global context.</param>
		/// <returns>The comment, or an empty string if no comment variable is set.</returns>
		public virtual __IecString por(IGlobalContext GlobalContext)
		{
			__GlobalContext __gc__ = (__GlobalContext) GlobalContext;
			__IecString retVal = new __IecString();
			
			// Returns a new string that holds the value, so a change to the result does not reach
			// back into the linked variable.
			if (!System.Object.ReferenceEquals(this.commentVariable, __gc__.Visuelembase.Constants2.NullObject))
			{
				retVal.__MOVE(((__IecString) this.commentVariable.GetValue(GlobalContext)));
			}
			
			return retVal;
		}
		
		/// <summary>
		/// get position
		/// </summary>
		/// <param name="GlobalContext">A reference to the global context.</param>
		public virtual int pos(IGlobalContext GlobalContext)
		{
			__GlobalContext __gc__ = (__GlobalContext) GlobalContext;
			int retVal = 0;
			
			if (!System.Object.ReferenceEquals(this.positionVariable, __gc__.Visuelembase.Constants2.NullObject))
			{
				// The linked value is read as float, converted with REAL_TO_UINT, then cut to
				// ushort, so the result always lies in 0..65535.
				retVal = ((ushort) (__ConversionFunctions.REAL_TO_UINT(((float) this.positionVariable.GetValue(GlobalContext)))));
			}
			
			return retVal;
		}
		
		/// <summary>
		/// set position
		/// </summary>
		/// <param name="position"></param>
		/// <param name="GlobalContext">A reference to the global context.</param>
		public virtual void pot(int position, IGlobalContext GlobalContext)
		{
			__GlobalContext __gc__ = (__GlobalContext) GlobalContext;
			
			if (!System.Object.ReferenceEquals(this.positionVariable, __gc__.Visuelembase.Constants2.NullObject))
			{
				// The position goes out as float and passes the client data ami along with the
				// code 10. The flag setter passes 11 instead.
				this.positionVariable.WriteValue(((float) position), this.ami, ((short) (10)), GlobalContext);
			}
		}
		
		/// <summary>
		/// set flag
		/// </summary>
		/// <param name="GlobalContext">A reference to the global context.</param>
		public virtual void ikc(bool value, IGlobalContext GlobalContext)
		{
			__GlobalContext __gc__ = (__GlobalContext) GlobalContext;
			
			if (!System.Object.ReferenceEquals(this.flagVariable, __gc__.Visuelembase.Constants2.NullObject))
			{
				this.flagVariable.ApplyValue(value, this.ami, ((short) (11)), GlobalContext);
			}
		}
		
		/// <summary>
		/// set number
		/// </summary>
		/// <param name="GlobalContext">A reference to the global context.</param>
		public virtual void ika(short number, IGlobalContext GlobalContext)
		{
			__GlobalContext __gc__ = (__GlobalContext) GlobalContext;
			
			if (!System.Object.ReferenceEquals(this.numberVariable, __gc__.Visuelembase.Constants2.NullObject))
			{
				this.numberVariable.WriteValue(((float) number), this.ami, ((short) (10)), GlobalContext);
			}
		}
		
		/// <summary>
		/// set comment
		/// </summary>
		/// <param name="GlobalContext">A reference to the global context.</param>
		public virtual void pou(__IecString comment, IGlobalContext GlobalContext)
		{
			__GlobalContext __gc__ = (__GlobalContext) GlobalContext;
			
			// The argument is copied before it is passed on, so a later change to the caller's
			// string cannot reach the value that was written.
			comment = ((__IecString) comment.__getDeepCopy());
			
			if (!System.Object.ReferenceEquals(this.commentVariable, __gc__.Visuelembase.Constants2.NullObject))
			{
				this.commentVariable.WriteValue(comment, this.ami, ((short) (10)), GlobalContext);
			}
		}
		
		/// <param name="GlobalContext">A reference to the global context.</param>
		public virtual bool pov(IGlobalContext GlobalContext)
		{
			__GlobalContext __gc__ = (__GlobalContext) GlobalContext;
			bool retVal = false;
			
			// True only when a comment link is set. pow does the same check for position and ikj
			// for number.
			retVal = !System.Object.ReferenceEquals(this.commentVariable, __gc__.Visuelembase.Constants2.NullObject);
			
			return retVal;
		}
		
		/// <param name="GlobalContext">A reference to the global context.</param>
		public virtual bool pow(IGlobalContext GlobalContext)
		{
			__GlobalContext __gc__ = (__GlobalContext) GlobalContext;
			bool retVal = false;
			
			retVal = !System.Object.ReferenceEquals(this.positionVariable, __gc__.Visuelembase.Constants2.NullObject);
			
			return retVal;
		}
		
		/// <param name="GlobalContext">A reference to the global context.</param>
		public virtual bool SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext)
		{
			bool retVal = false;
			
			// Only stores the reference. The result is always false.
			this.ami = clientData;
			
			return retVal;
		}
		
		/// <param name="GlobalContext">A reference to the global context.</param>
		public virtual void alb(IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// get number
		/// </summary>
		/// <param name="GlobalContext">A reference to the global context.</param>
		public virtual short iki(IGlobalContext GlobalContext)
		{
			__GlobalContext __gc__ = (__GlobalContext) GlobalContext;
			short retVal = 0;
			
			if (!System.Object.ReferenceEquals(this.numberVariable, __gc__.Visuelembase.Constants2.NullObject))
			{
				// The value is rounded with REAL_TO_INT and then cut to short, so a value outside
				// the short range wraps around rather than clamping.
				retVal = ((short) (__ConversionFunctions.REAL_TO_INT(((float) this.numberVariable.GetValue(GlobalContext)))));
			}
			
			return retVal;
		}
		
		/// <param name="GlobalContext">A reference to the global context.</param>
		public virtual bool ikj(IGlobalContext GlobalContext)
		{
			__GlobalContext __gc__ = (__GlobalContext) GlobalContext;
			bool retVal = false;
			
			retVal = !System.Object.ReferenceEquals(this.numberVariable, __gc__.Visuelembase.Constants2.NullObject);
			
			return retVal;
		}
		
		/// <summary>
		/// get flag
		/// </summary>
		/// <param name="GlobalContext">A reference to the global context.</param>
		public virtual bool GetFlag(IGlobalContext GlobalContext)
		{
			__GlobalContext __gc__ = (__GlobalContext) GlobalContext;
			bool retVal = false;
			
			if (!System.Object.ReferenceEquals(this.flagVariable, __gc__.Visuelembase.Constants2.NullObject))
			{
				retVal = ((bool) (this.flagVariable.GetValue(GlobalContext)));
			}
			
			return retVal;
		}
	}
}
