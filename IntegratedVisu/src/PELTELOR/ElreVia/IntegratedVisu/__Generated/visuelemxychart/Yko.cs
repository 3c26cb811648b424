/*
 * Holds one client's axis state for the XY chart. It has two rectangles, a Yks, a child slot set,
 * a float pair with flags, a single Yjr, an IEC string built with 80, and four fixed arrays of
 * Yjr, Yls, Yly and Yma objects. arm runs __init, which creates each array with its own
 * __ArrayCopy helper and then fills every slot in a loop. __getDeepCopy starts from a freshly
 * initialised instance, so __MOVE can deep-copy the single objects and move the arrays and the
 * string into storage that already exists.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart{

/// <summary>
/// Client-specific axis state. __init allocates 10 entries each for ylq and ylr and 100 entries
/// each for ylx and ylz, and fills every slot, so no slot is ever null after initialization.
/// </summary>
public class Yko : PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStructAxisClientSpecific {

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ykp;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ykq;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Yks ykr;

public bool ylj;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ylk;

public bool yll;

public float ylm;

public float yln;

public bool ylo;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Yjr ylp;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Yjr[] ylq;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Yls[] ylr;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ylw;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Yly[] ylx;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Yma[] ylz;

public short ymc;

public Yko(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__Generated.__GlobalContext ctx = (__Generated.__GlobalContext)GlobalContext;
	this.arm(false, false, GlobalContext);
}


	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__Generated.__GlobalContext ctx = (__Generated.__GlobalContext)GlobalContext;
		this.ykp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		this.ykq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		this.ykr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Yks(GlobalContext);
		this.ylj = false;
		this.ylk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		this.yll = false;
		this.ylm = 0;
		this.yln = 0;
		this.ylo = false;
		this.ylp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Yjr(GlobalContext);
		{
			// The block only scopes the size array, and the loop below repeats the literal 10, so
			// changing one size means changing both.
			int[] __repeat4 = new int[]{10};
			// Each of the four arrays uses its own helper, __CREATE_60 to __CREATE_63, matching
			// its element type.
			this.ylq = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_60(__repeat4,GlobalContext);
		}
		// Every slot receives a new Yjr, so the ten entries are distinct objects whatever the
		// helper left in them.
		for(int __count4 = 0; __count4 < 10; __count4++){
			this.ylq[__count4] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Yjr(GlobalContext);
		}
		{
			int[] __repeat5 = new int[]{10};
			this.ylr = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_61(__repeat5,GlobalContext);
		}
		for(int __count5 = 0; __count5 < 10; __count5++){
			this.ylr[__count5] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Yls(GlobalContext);
		}
		this.ylw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(80);
		{
			int[] __repeat6 = new int[]{100};
			this.ylx = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_62(__repeat6,GlobalContext);
		}
		// The loop fills indexes 0 to 99, so all 100 entries requested above hold a new Yly.
		for(int __count6 = 0; __count6 < 100; __count6++){
			this.ylx[__count6] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Yly(GlobalContext);
		}
		{
			int[] __repeat7 = new int[]{100};
			this.ylz = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_63(__repeat7,GlobalContext);
		}
		for(int __count7 = 0; __count7 < 100; __count7++){
			this.ylz[__count7] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Yma(GlobalContext);
		}
		this.ymc = 0;
	}

	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__Generated.__GlobalContext ctx = (__Generated.__GlobalContext)GlobalContext;
		// The constructor fills all arrays of the new instance before __MOVE copies the source
		// into them.
		Yko result = new Yko(GlobalContext);
		result.__MOVE(this,GlobalContext);
		return result;
	}

	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	Yko val = (Yko)obj;
		// These five nested objects are replaced by new deep copies, so the objects that this
		// instance's __init created are dropped.
		this.ykp = (__Generated.cmpvisuhandler.VisuRectangle)val.ykp.__getDeepCopy(GlobalContext);
		this.ykq = (__Generated.cmpvisuhandler.VisuRectangle)val.ykq.__getDeepCopy(GlobalContext);
		this.ykr = (__Generated.visufplot.Yks)val.ykr.__getDeepCopy(GlobalContext);
		this.ylj = val.ylj;
		this.ylk = (__Generated.visuelembase.ChildSlots)val.ylk.__getDeepCopy(GlobalContext);
		this.yll = val.yll;
		this.ylm = val.ylm;
		this.yln = val.yln;
		this.ylo = val.ylo;
		this.ylp = (__Generated.visuelemxychart.Yjr)val.ylp.__getDeepCopy(GlobalContext);
		// The arrays are copied element by element into the existing arrays of this instance
		// rather than replacing them, so both instances must already hold arrays of the sizes set
		// in __init.
		__Generated.__Predefined.__ArrayCopy.__MOVE(val.ylq,this.ylq,GlobalContext);
		__Generated.__Predefined.__ArrayCopy.__MOVE(val.ylr,this.ylr,GlobalContext);
		// ylw keeps its own object and takes the source's text through its own __MOVE.
		this.ylw.__MOVE(val.ylw);
		__Generated.__Predefined.__ArrayCopy.__MOVE(val.ylx,this.ylx,GlobalContext);
		__Generated.__Predefined.__ArrayCopy.__MOVE(val.ylz,this.ylz,GlobalContext);
		this.ymc = val.ymc;
	}

	public virtual bool arm(bool dod, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	// dod and baj are never read; arm always reinitialises and returns false.
	__init(GlobalContext);
		bool retVal = false;
		return retVal;
	}

}
}
