/*
 * Holds five float tuning values that the constructor sets directly, such as Gain 1.5 and
 * Tolerance 0.025. __Init changes none of them, so values written after construction survive a
 * call to it.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter;

using System.Security;
using System.Security.Permissions;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

public class MeterFactors
{
	public float Gain;
	
	public float Tolerance;
	
	public float Ratio;
	
	public float Smoothing;
	
	public float Damping;
	
	
	public MeterFactors(IGlobalContext GlobalContext)
	{
		this.Gain = ((float) (1.5f));
		this.Tolerance = ((float) (0.025f));
		this.Ratio = ((float) (0.27f));
		this.Smoothing = ((float) (0.6f));
		this.Damping = ((float) (0.14f));
	}
	
	public void __Init(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
	}
}
