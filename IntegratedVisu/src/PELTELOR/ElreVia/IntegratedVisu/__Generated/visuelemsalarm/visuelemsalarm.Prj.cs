using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Xml.Serialization;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	/// <summary>
	/// Watches one named variable that ojv gives. It registers the variable once, on first use, and
	/// then reads it as a boolean or writes zero to it.
	/// </summary>
	public class Prj : Prk
	{
		/// <summary>
		/// variable instance to read variable
		/// </summary>
		public PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable ojm;
		/// <summary>
		/// IEC element
		/// </summary>
		public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC ea;
		/// <summary>
		/// true if a variable name is set
		/// </summary>
		public bool ojr;
		/// <summary>
		/// true once fh() has been done
		/// </summary>
		public bool ff;
		/// <summary>
		/// name of the variable
		/// </summary>
		public string ojv;
		/// <summary>
		/// Initializes a new instance of this function block
		/// </summary>
		/// <param name="GlobalContext">A reference to the global context.</param>
		public Prj(IGlobalContext GlobalContext) : 
				base(GlobalContext)
		{
			__GlobalContext __gc__ = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Performs the initialization of the external unit.
		/// </summary>
		/// <param name="GlobalContext">A reference to the global context.</param>
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext __gc__ = (__GlobalContext) GlobalContext;
			ojm = null;
			ea = null;
			ojr = false;
			ff = false;
			ojv = "";
		}
		
		/// <summary>
		/// Performs a deep copy of this instance.
		/// </summary>
		/// <param name="GlobalContext">A reference to the global context.</param>
		/// <returns>The deep copy of this instance.</returns>
		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __gc__ = (__GlobalContext) GlobalContext;
			Prj retVal = new Prj(GlobalContext);
			retVal.__MOVE(this, GlobalContext);
			return retVal;
		}
		
		/// <summary>
		/// MOVE operation
		/// </summary>
		/// <param name="obj">A structure variable of type visuelemsalarm.Prj.</param>
		/// <param name="GlobalContext">A reference to the global context.</param>
		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Prj __casted = (Prj) obj;
			
			// Copies only the ami field it inherits and this class's own fields. Other state from
			// the base class is not copied.
			ami = __casted.ami;
			
			ojm = __casted.ojm;
			
			ea = __casted.ea;
			
			ojr = __casted.ojr;
			
			ff = __casted.ff;
			
			ojv = __casted.ojv;
		}
		
		/// <summary>
		/// ARM operation
		/// </summary>
		/// <param name="warmRestart"><code>true</code> if warm restart</param>
		/// <param name="coldRestart"><code>true</code> if cold restart</param>
		/// <param name="GlobalContext">A reference to the global context.</param>
		/// <returns>Always <code>false</code>.</returns>
		public override bool arm(bool warmRestart, bool coldRestart, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool retVal = false;
			return retVal;
		}
		
		/// <param name="GlobalContext">A reference to the global context.</param>
		public override void alb(IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// On the first call: register the variable and resume it
		/// </summary>
		/// <param name="GlobalContext">A reference to the global context.</param>
		public virtual void fh(IGlobalContext GlobalContext)
		{
			__GlobalContext __gc__ = (__GlobalContext) GlobalContext;
			
			if (!this.ff)
			{
				// A name that is the same reference as E.yd or is empty counts as "not set". In
				// that case nothing gets registered and every read returns false.
				this.ojr = !System.Object.ReferenceEquals(this.ojv, __gc__.Visuelembase.Constants2.NullObject) && !this.ojv.Equals("");
				
				if (this.ojr)
				{
					// Registers only when a name is set, so ojm stays null otherwise. The later
					// checks depend on testing ojr before they touch ojm.
					this.ojm = __gc__.Visuelembase.EventHub.OnlineManager.RegisterVariable(this.ea, this.ojv, GlobalContext);
					
					this.ojm.Resume(GlobalContext);
				}
				
				// The flag is set whether or not a name was found, so later changes to ojv or ea
				// have no effect until __init clears ff.
				this.ff = true;
			}
		}
		
		/// <summary>
		/// internal method, reads the variable as boolean
		/// </summary>
		/// <param name="GlobalContext">A reference to the global context.</param>
		public override bool oiy(IGlobalContext GlobalContext)
		{
			bool retVal = false;
			double DOVAR = 0;
			
			this.fh(GlobalContext);
			
			// The && stops evaluation before ojm is used when ojr is false. If the value is not
			// good, the result falls back to false.
			if (this.ojr && this.ojm.IsGood(GlobalContext))
			{
				DOVAR = ((double) (this.ojm.GetValueAsDouble(GlobalContext)));
				// The value is read as a double and turned into a bool by LREAL_TO_BOOL.
				retVal = ((bool) (__ConversionFunctions.LREAL_TO_BOOL(DOVAR)));
			}
			
			return retVal;
		}
		
		/// <summary>
		/// internal method, resets the variable to zero
		/// </summary>
		/// <param name="GlobalContext">A reference to the global context.</param>
		public override void ojg(IGlobalContext GlobalContext)
		{
			this.fh(GlobalContext);
			
			if (this.ojr && this.ojm.IsGood(GlobalContext))
			{
				// Writes 0 only when the variable is registered and its value is good. In every
				// other case the call does nothing.
				this.ojm.WriteValueAsDouble(0, GlobalContext);
			}
		}
	}
}
