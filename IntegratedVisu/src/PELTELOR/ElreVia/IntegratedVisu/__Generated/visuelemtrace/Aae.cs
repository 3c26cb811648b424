/*
 * Aae holds a pen's settings for IVisuStructElementPen: two Int16 values and three sub-objects of
 * types FilledColorScheme, ElementLook and FontSettings. Construction calls arm, which runs __init
 * and sets the first Int16 to 1 and ffa to 0. It also creates a new instance of each sub-object.
 * __getDeepCopy builds a fresh Aae and lets __MOVE copy the integers and clone all three
 * sub-objects, so the copy shares none of them with its source. Aag holds four Int16 constants: 0,
 * 1, 2 and 4.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class Aae : PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementPen
	{   public System.Int16 vi;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme on;
		public System.Int16 ffa;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook qm;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings rg;
		public Aae(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   __GlobalContext _GlobalContext = (__GlobalContext)(GlobalContext);
			arm(false, false, GlobalContext);
		}
		/// <summary>
		/// Each call replaces all three sub-objects with new instances, dropping any settings held
		/// by the old ones.
		/// </summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   __GlobalContext _GlobalContext = (__GlobalContext)(GlobalContext);
			vi = 1;
			on = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			ffa = 0;
			qm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			rg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   __GlobalContext _GlobalContext = (__GlobalContext)(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aae ret_val = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aae(GlobalContext);
			ret_val.__MOVE(this, GlobalContext);
			return ret_val;
		}
		/// <summary>
		/// The integers are copied by value. The sub-objects are cloned through __getDeepCopy, so
		/// changing the copy leaves the source untouched.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aae _o = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aae)obj;
			vi = _o.vi;
			on = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)_o.on.__getDeepCopy(GlobalContext);
			ffa = _o.ffa;
			qm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)_o.qm.__getDeepCopy(GlobalContext);
			rg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)_o.rg.__getDeepCopy(GlobalContext);
		}
		/// <summary>
		/// Both flags are ignored. __init runs and false is returned, because new Boolean() is
		/// false.
		/// </summary>
		public virtual System.Boolean arm(System.Boolean aum, System.Boolean aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   __init(GlobalContext);
			System.Boolean result = new System.Boolean();
			
			return result;
		}
	}
	/// <summary>
	/// Nothing in this file refers to these constants.
	/// </summary>
	public class Aag
	{   public const System.Int16 Aah = 0;
		public const System.Int16 Aai = 1;
		public const System.Int16 Aaj = 2;
		public const System.Int16 Aak = 4;
	}
	
}
