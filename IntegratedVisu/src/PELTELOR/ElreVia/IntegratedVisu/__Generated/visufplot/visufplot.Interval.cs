/*
 * Defines Prk, a two-float value implementing IVisuStructInterval that follows the shared arm,
 * __init and __MOVE life cycle, and Pwk, which only holds the short constants 0 and 1 for callers
 * to compare against.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	
	public class Prk : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval
	{
		
		public float prl;
		
		public float prm;
		
		public Prk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		  	__GlobalContext __GlobalContextRef = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Skips arm, but both floats still start at 0 through C# defaults, so __getDeepCopy can
		/// use it before __MOVE overwrites them.
		/// </summary>
		public Prk()
		{ }
			public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContextRef = ((__GlobalContext)(GlobalContext));
			(prl) = (0f);
			(prm) = (0f);
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContextRef = ((__GlobalContext)(GlobalContext));
			Prk vLocalNew = new Prk();
			vLocalNew.__MOVE(this , GlobalContext);
			return vLocalNew;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Prk vFrom = ((Prk)(obj));
			prl = ((float)(vFrom.prl));
			prm = ((float)(vFrom.prm));
		}
		
		/// <summary>
		/// Both flags are ignored; the call resets prl and prm to 0 through __init and returns
		/// false.
		/// </summary>
		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool vLocalRes = false;
			return vLocalRes;
		}
	}
	
	public class Pwk
	{
		
		public const short pwj = 0;
		
		public const short Pwl = 1;
		
		public Pwk()
		{
		}
	}
}
