/*
 * Holds two Qke values with a float factor and an enabled flag, and can copy itself deeply.
 * Construction runs FB_Init, which calls __init, so a new instance starts with two new Qke
 * objects, factor 0 and enabled false.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{

	public class AxisBound
	{
		public Qke primaryValue;
		public float factor;
		public bool enabled;
		public Qke secondaryValue;

		public AxisBound(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			FB_Init(false,false,GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			primaryValue=new Qke(GlobalContext);
			factor=0f;
			enabled=false;
			secondaryValue=new Qke(GlobalContext);
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			AxisBound copy=new AxisBound(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}
		/// <summary>
		/// Both Qke values are deep-copied, so a copy and its source never share a Qke and can be
		/// changed apart.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			AxisBound source=(AxisBound)obj;
			primaryValue=(Qke)source.primaryValue.__getDeepCopy(GlobalContext);
			factor=source.factor;
			enabled=source.enabled;
			secondaryValue=(Qke)source.secondaryValue.__getDeepCopy(GlobalContext);
		}

		/// <summary>
		/// Both flags are ignored, and the result is always false.
		/// </summary>
		public virtual bool FB_Init(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result=false;
			return result;
		}
	}
}
