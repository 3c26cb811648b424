/*
 * Holds a label record made of an IEC string, a char array, font settings and four short values,
 * with initialise, copy and move operations. The constructor calls arm, which resets the fields
 * through __init. __getDeepCopy builds a fresh instance and then fills it from the source with
 * __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart{

/// <summary>
/// Label structure. Its obm array is copied by reference in __MOVE, so copies share it.
/// </summary>
public class Yjr{

public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString yjs;

public char[] obm;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings rg;

public short yjt;

public short obu;

public short yju;

public short lew;

/// <summary>
/// Construction resets every field except obm, so obm stays null until __MOVE assigns it.
/// </summary>
public Yjr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__Generated.__GlobalContext ctx = (__Generated.__GlobalContext)GlobalContext;
	this.arm(false, false, GlobalContext);
}


	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__Generated.__GlobalContext ctx = (__Generated.__GlobalContext)GlobalContext;
		this.yjs = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
		this.rg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
		this.yjt = 0;
		this.obu = 0;
		this.yju = 0;
		this.lew = 0;
	}

	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__Generated.__GlobalContext ctx = (__Generated.__GlobalContext)GlobalContext;
		Yjr result = new Yjr(GlobalContext);
		result.__MOVE(this,GlobalContext);
		return result;
	}

	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	Yjr val = (Yjr)obj;
		this.yjs.__MOVE(val.yjs);
		this.obm = val.obm;
		// rg gets its own deep copy, so font changes on a copy do not reach the source.
		this.rg = (__Generated.visuelembase.FontSettings)val.rg.__getDeepCopy(GlobalContext);
		this.yjt = val.yjt;
		this.obu = val.obu;
		this.yju = val.yju;
		this.lew = val.lew;
	}

	/// <summary>
	/// Both flags are ignored. Each call reinitialises the fields and returns false.
	/// </summary>
	public virtual bool arm(bool dod, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__init(GlobalContext);
		bool retVal = false;
		return retVal;
	}

}

}
