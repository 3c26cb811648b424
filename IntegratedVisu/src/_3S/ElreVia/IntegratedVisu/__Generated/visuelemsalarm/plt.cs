/*
 * Plt is a record of one flag and four integers, all false or zero after __init. The context
 * constructor runs arm and thus __init, while __getDeepCopy starts from the parameterless
 * constructor and lets __MOVE fill all five fields.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	using System.Windows.Forms;
	using _3S.ElreVia.Forms.VisuElements;
	using _3S.ElreVia.LogicalVar;
	using _3S.ElreVia.ConvertedIECCode;
	using _3S.ElreVia.Utils;
	
	public class Plt
	{
		
		public bool plu;
		
		public int jcs;
		
		public int jct;
		
		public int jcu;
		
		public int jcv;
		
		public Plt(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext cntxt = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Leaves the fields at CLR defaults, which equal the __init values; __getDeepCopy uses
		/// this constructor because __MOVE overwrites every field anyway.
		/// </summary>
		public Plt()
		{
		}
		
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext cntxt = ((__GlobalContext)(GlobalContext));
			plu = false;
			jcs = 0;
			jct = 0;
			jcu = 0;
			jcv = 0;
		}
		
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext cntxt = ((__GlobalContext)(GlobalContext));
			Plt tmpVar = new Plt();
			tmpVar.__MOVE(this, GlobalContext);
			return tmpVar;
		}
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Throws InvalidCastException if obj is not a Plt.
			Plt src = ((Plt)(obj));
			plu = src.plu;
			jcs = src.jcs;
			jct = src.jct;
			jcu = src.jcu;
			jcv = src.jcv;
		}
		
		public virtual bool arm(bool cqm, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
}
