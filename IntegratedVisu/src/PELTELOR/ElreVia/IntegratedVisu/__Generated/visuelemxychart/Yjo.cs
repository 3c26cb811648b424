/*
 * Holds the working state of the XY chart element as flags, short and long counters, six
 * rectangles, four points, three child slot sets, two IEC strings, two short arrays and three
 * references that start out null. The constructor calls arm, which runs __init to allocate every
 * nested object and zero every scalar. __getDeepCopy builds a fully initialised instance and then
 * lets __MOVE overwrite it. In that copy, nested structures become new deep copies, while strings
 * and arrays are filled in place inside the target's existing objects.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart{

/// <summary>
/// State structure of the chart. __init sets every field to its default, and the constructor calls
/// it through arm.
/// </summary>
public class Yjo{

public bool rwt;

public bool rwu;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString yjp;

public bool oaa;

public int oab;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Yjr yjq;

public short[] yjv;

public short oaf;

public short[] yjw;

public bool yjx;

public bool yjy;

public bool nzw;

public bool rww;

public bool rwv;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots yjz;

public bool yka;

public short ykb;

public short ykc;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ykd;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle yke;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ykf;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ykg;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ykh;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle yki;

public long ykj;

public bool rwx;

public bool ykk;

public bool ykl;

public bool ykm;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Yko[] ykn;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Ymf[] yme;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ymn;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ymo;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ymp;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ymq;

public short ymr;

public short yms;

public short ymt;

public short ymu;

public bool ymv;

public short ymw;

public short ymx;

public short ymy;

public short ymz;

public bool yna;

public short ynb;

public bool ync;

public short szo;

public short szp;

public short szq;

public short szr;

public short szs;

public short szt;

public short szu;

public short szv;

public bool ynd;

public bool yne;

public short ynf;

public short yng;

public short ynh;

public short yni;

public bool syi;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ynj;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ynk;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ynl;

public bool ynm;

public Yjo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__Generated.__GlobalContext ctx = (__Generated.__GlobalContext)GlobalContext;
	this.arm(false, false, GlobalContext);
}


	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__Generated.__GlobalContext ctx = (__Generated.__GlobalContext)GlobalContext;
		this.rwt = false;
		this.rwu = false;
		// yjp is built with an argument of 80 and ynl, at the end, with none. __MOVE fills these
		// objects rather than replacing them, so only __init ever assigns new ones.
		this.yjp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(80);
		this.oaa = false;
		this.oab = 0;
		// yjq is left null, and __MOVE copies this reference directly, so a copy taken before yjq
		// is assigned also holds null.
		this.yjq = null;
		// yjv holds 83 elements and yjw holds 10. __MOVE copies them through __ArrayCopy.__MOVE,
		// so both arrays are expected to have these sizes.
		this.yjv = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(new int[]{83},GlobalContext);
		this.oaf = 0;
		this.yjw = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(new int[]{10},GlobalContext);
		this.yjx = false;
		this.yjy = false;
		this.nzw = false;
		this.rww = false;
		this.rwv = false;
		// __init allocates every nested object, so __MOVE, which calls __getDeepCopy on each of
		// the source's nested members, finds none of them missing on an initialised source.
		this.yjz = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		this.yka = false;
		this.ykb = 0;
		this.ykc = 0;
		// Six separate rectangles are created here, and four separate points below, so no two
		// fields share an object and a change to ykd never alters yke.
		this.ykd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		this.yke = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		this.ykf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		this.ykg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		this.ykh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		this.yki = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		this.ykj = 0;
		this.rwx = false;
		this.ykk = false;
		this.ykl = false;
		this.ykm = false;
		// ykn and yme start null rather than as empty arrays, so their Length cannot be read until
		// something assigns them.
		this.ykn = null;
		this.yme = null;
		this.ymn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		this.ymo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		this.ymp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		this.ymq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		this.ymr = 0;
		this.yms = 0;
		this.ymt = 0;
		this.ymu = 0;
		this.ymv = false;
		this.ymw = 0;
		this.ymx = 0;
		this.ymy = 0;
		this.ymz = 0;
		this.yna = false;
		this.ynb = 0;
		this.ync = false;
		this.szo = 0;
		this.szp = 0;
		this.szq = 0;
		this.szr = 0;
		this.szs = 0;
		this.szt = 0;
		this.szu = 0;
		this.szv = 0;
		this.ynd = false;
		this.yne = false;
		this.ynf = 0;
		this.yng = 0;
		this.ynh = 0;
		this.yni = 0;
		this.syi = false;
		this.ynj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		this.ynk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		this.ynl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
		this.ynm = false;
	}

	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__Generated.__GlobalContext ctx = (__Generated.__GlobalContext)GlobalContext;
		// The constructor fully initialises the new instance first, so the strings and arrays that
		// __MOVE writes into already exist.
		Yjo result = new Yjo(GlobalContext);
		result.__MOVE(this,GlobalContext);
		return result;
	}

	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	Yjo val = (Yjo)obj;
		this.rwt = val.rwt;
		this.rwu = val.rwu;
		// The text is moved into this instance's own yjp object, and the field keeps pointing to
		// the same object it held before the call.
		this.yjp.__MOVE(val.yjp);
		this.oaa = val.oaa;
		this.oab = val.oab;
		// yjq, ykn and yme are copied by reference, so a copy shares these objects with its
		// source. Nested structures such as yjz and ymn are deep-copied instead.
		this.yjq = val.yjq;
		// The source array is passed first and the target second, and both must already exist; the
		// target's constructor ensures that for a copy.
		__Generated.__Predefined.__ArrayCopy.__MOVE(val.yjv,this.yjv,GlobalContext);
		this.oaf = val.oaf;
		__Generated.__Predefined.__ArrayCopy.__MOVE(val.yjw,this.yjw,GlobalContext);
		this.yjx = val.yjx;
		this.yjy = val.yjy;
		this.nzw = val.nzw;
		this.rww = val.rww;
		this.rwv = val.rwv;
		// Here the field receives a new object instead of being filled in, so any code holding
		// this instance's previous yjz stops seeing its state.
		this.yjz = (__Generated.visuelembase.ChildSlots)val.yjz.__getDeepCopy(GlobalContext);
		this.yka = val.yka;
		this.ykb = val.ykb;
		this.ykc = val.ykc;
		// Each rectangle is copied by its own call, so the copy ends up with six distinct
		// rectangles, just like a freshly initialised instance.
		this.ykd = (__Generated.cmpvisuhandler.VisuRectangle)val.ykd.__getDeepCopy(GlobalContext);
		this.yke = (__Generated.cmpvisuhandler.VisuRectangle)val.yke.__getDeepCopy(GlobalContext);
		this.ykf = (__Generated.cmpvisuhandler.VisuRectangle)val.ykf.__getDeepCopy(GlobalContext);
		this.ykg = (__Generated.cmpvisuhandler.VisuRectangle)val.ykg.__getDeepCopy(GlobalContext);
		this.ykh = (__Generated.cmpvisuhandler.VisuRectangle)val.ykh.__getDeepCopy(GlobalContext);
		this.yki = (__Generated.cmpvisuhandler.VisuRectangle)val.yki.__getDeepCopy(GlobalContext);
		this.ykj = val.ykj;
		this.rwx = val.rwx;
		this.ykk = val.ykk;
		this.ykl = val.ykl;
		this.ykm = val.ykm;
		this.ykn = val.ykn;
		this.yme = val.yme;
		// The points follow the same rule as the rectangles: each is replaced by a new deep copy
		// of the matching source point.
		this.ymn = (__Generated.cmpvisuhandler.VisuPoint)val.ymn.__getDeepCopy(GlobalContext);
		this.ymo = (__Generated.cmpvisuhandler.VisuPoint)val.ymo.__getDeepCopy(GlobalContext);
		this.ymp = (__Generated.cmpvisuhandler.VisuPoint)val.ymp.__getDeepCopy(GlobalContext);
		this.ymq = (__Generated.cmpvisuhandler.VisuPoint)val.ymq.__getDeepCopy(GlobalContext);
		this.ymr = val.ymr;
		this.yms = val.yms;
		this.ymt = val.ymt;
		this.ymu = val.ymu;
		this.ymv = val.ymv;
		this.ymw = val.ymw;
		this.ymx = val.ymx;
		this.ymy = val.ymy;
		this.ymz = val.ymz;
		this.yna = val.yna;
		this.ynb = val.ynb;
		this.ync = val.ync;
		this.szo = val.szo;
		this.szp = val.szp;
		this.szq = val.szq;
		this.szr = val.szr;
		this.szs = val.szs;
		this.szt = val.szt;
		this.szu = val.szu;
		this.szv = val.szv;
		this.ynd = val.ynd;
		this.yne = val.yne;
		this.ynf = val.ynf;
		this.yng = val.yng;
		this.ynh = val.ynh;
		this.yni = val.yni;
		this.syi = val.syi;
		// ynj and ynk are deep-copied in the same way as yjz, so the three child slot sets of a
		// copy are independent of the source's.
		this.ynj = (__Generated.visuelembase.ChildSlots)val.ynj.__getDeepCopy(GlobalContext);
		this.ynk = (__Generated.visuelembase.ChildSlots)val.ynk.__getDeepCopy(GlobalContext);
		this.ynl.__MOVE(val.ynl);
		this.ynm = val.ynm;
	}

	/// <summary>
	/// The arguments are ignored; arm always resets the structure to defaults and always returns
	/// false.
	/// </summary>
	public virtual bool arm(bool dod, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	// __init replaces every nested object, yjp and ynl included, so after arm any reference held
	// to the old objects points to objects this instance no longer uses.
	__init(GlobalContext);
		bool retVal = false;
		return retVal;
	}

}
}
