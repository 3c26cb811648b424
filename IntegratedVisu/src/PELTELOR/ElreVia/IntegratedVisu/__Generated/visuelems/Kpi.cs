using System;
using System.Windows.Forms;



namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	// class declaration of visuelems.Kpi


	public class Kpi
	{


		// constructors

		public Kpi (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException if the context passed in is not a
			// __GlobalContext; the local itself is unused.
			__GlobalContext __0globalInst = (__GlobalContext) GlobalContext;
			arm(false,false, GlobalContext );
		}

		public Kpi ()
		{
		}


		// explicit local variable declarations

		public System.Int16 kpj;						// Wert für KPI1, -32768 bis 32767
		/// <summary>
		/// Int64 holds more than the stated Int32 range, so values copied in from a wider source
		/// are not clipped.
		/// </summary>
		public System.Int64 agu;						// Wert für KPI2, -2147483648 bis 2147483647


		// init function

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __0globalInst = (__GlobalContext) GlobalContext;
			kpj = 0;							// Wert für KPI1, -32768 bis 32767
			agu = 0;							// Wert für KPI2, -2147483648 bis 2147483647
		}


		// deepcopy function

		public virtual System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __0globalInst = (__GlobalContext) GlobalContext;
			// The new instance is built with the parameterless constructor, so arm and __init are
			// not run; __MOVE supplies both values.
			Kpi __0CL_VAR = new visuelems.Kpi ();
			__0CL_VAR.__MOVE(this, GlobalContext);
			return __0CL_VAR;
		}


		// move function

		public virtual void __MOVE(System.Object __obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Throws InvalidCastException for a source of another type and NullReferenceException
			// on the first read when null.
			visuelems.Kpi __0CASTED_OBJECT = (visuelems.Kpi) __obj;

			// assign PROPERTIES as well

			kpj = __0CASTED_OBJECT.kpj;
			agu = __0CASTED_OBJECT.agu;
		}


		// method declaration ARM


		public virtual System.Boolean arm(System.Boolean dod, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			 __init (GlobalContext);

			// Always returns false; both flags are ignored.
			System.Boolean arm = false;
			return arm;
		}
	}

}
