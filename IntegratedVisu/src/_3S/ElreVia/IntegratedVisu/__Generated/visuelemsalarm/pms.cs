/*
 * Pms is a record of one int, one flag and three shorts, built like Plt. The context constructor
 * runs arm and __init, while __getDeepCopy starts from the parameterless constructor and lets
 * __MOVE set all five fields.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	using System.Windows.Forms;
	using _3S.ElreVia.Forms.VisuElements;
	using _3S.ElreVia.LogicalVar;
	using _3S.ElreVia.ConvertedIECCode;
	using _3S.ElreVia.Utils;
	
	public class Pms
	{
		
		public int pmt;
		
		public bool pmu;
		
		public short pmv;
		
		public short pmw;
		
		public short pmx;
		
		public Pms(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext cntxt = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Leaves every field at its CLR default of 0 or false, which matches __init, so a copy
		/// started here and filled by __MOVE equals the source.
		/// </summary>
		public Pms()
		{
		}
		
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext cntxt = ((__GlobalContext)(GlobalContext));
			pmt = 0;
			pmu = false;
			pmv = 0;
			pmw = 0;
			pmx = 0;
		}
		
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext cntxt = ((__GlobalContext)(GlobalContext));
			Pms tmpVar = new Pms();
			tmpVar.__MOVE(this, GlobalContext);
			return tmpVar;
		}
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Throws InvalidCastException if obj is not a Pms.
			Pms src = ((Pms)(obj));
			pmt = src.pmt;
			pmu = src.pmu;
			pmv = src.pmv;
			pmw = src.pmw;
			pmx = src.pmx;
		}
		
		public virtual bool arm(bool cqm, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
}
