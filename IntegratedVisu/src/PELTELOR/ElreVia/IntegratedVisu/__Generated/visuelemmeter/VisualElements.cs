/*
 * Drives a visual element whose style entries sit under Element-Meter-Meter360. It keeps its own
 * settings in three sub-objects (mff, lmp, mfu) plus an optional lle, fills them from a Hashtable
 * keyed by numeric ids, and exposes them through overridden getter methods. The constructor calls
 * arm, which runs __init to clear lle and build fresh mff, lmp and mfu. CreateAnimationInstances
 * must then create lle and izi before SetValuesGeneric can write into them. Most getters return a
 * stored field when mfu.mfw equals 1 and otherwise read a named style value from the global
 * context, while __getDeepCopy/__MOVE duplicate an instance and lof folds two mff fields into a
 * checksum.
 */
using System;
using System.Collections;
using System.Windows.Forms; 
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;


namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter 
{public class Mgn : Luv, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
{
	
	/// <summary>
	/// __init sets this to null and only CreateAnimationInstances creates it, so SetValuesGeneric
	/// and lzp can use lle.dgt only after that call.
	/// </summary>
	public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Llf lle;
	/// <summary>
	/// Holds the values returned by mcz, mds, mea, meb and mda; mgp and mgq also feed the checksum
	/// in lof. Every __init replaces it with a new instance.
	/// </summary>
	public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mgo mff;
	/// <summary>
	/// Written only by SetValuesGeneric; none of the getters in this class reads it.
	/// </summary>
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mgr lmp;
	/// <summary>
	/// mfu.mfw acts as a switch for mec, maa, mdy, mej, mei and lzq: only the exact value 1 makes
	/// them return the matching field of mfu.mfz.
	/// </summary>
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mgs mfu;
	/// <summary>
	/// SetErrorState stores into it, but no member of this class reads it; being protected, it is
	/// available to derived types.
	/// </summary>
	protected System.Int64 errorState = 0;
	/// <summary>
	/// Keeps this literal until SetErrorText replaces it; like errorState, no member here reads it.
	/// </summary>
	protected System.String errorText = "???";


	/// <summary>
	/// The base constructor runs first, then arm, so a new instance always starts with lle null and
	/// freshly built mff, lmp and mfu.
	/// </summary>
	public Mgn(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext) 
	{
	    // The variable is not used, but the cast throws InvalidCastException when the context is
	    // not a __GlobalContext, so construction requires that concrete type.
	    __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
	    
		this. arm (false, false, GlobalContext);
		
	}
		
	/// <summary>
	/// Calls base.__init first so inherited state is set up before this class's own fields. Calling
	/// it again discards everything SetValuesGeneric wrote into mff, lmp and mfu and drops lle.
	/// </summary>
	public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		base.__init(GlobalContext);
	    __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
		
		// Only CreateAnimationInstances recreates lle, and only when its table contains id
		// 2216112L.
		lle= null;
		mff= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mgo(GlobalContext);
		lmp= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mgr(GlobalContext);
		mfu= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mgs(GlobalContext);
	}

	/// <summary>
	/// The new instance's constructor already builds fresh sub-objects. __MOVE then overwrites them
	/// with copies of this instance's members, so deep-copied members are not shared, but lle and
	/// izi are, because __MOVE assigns them directly.
	/// </summary>
	public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	    __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mgn __copiedVar = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mgn(GlobalContext);
		__copiedVar.__MOVE (this, GlobalContext);
		return __copiedVar;
	}

	/// <summary>
	/// Copies every member from obj into this in one of three ways: members with __getDeepCopy are
	/// replaced by new copies, lis, lit, lkg and lye take the source's content through their own
	/// __MOVE, and the rest are plain assignments. obj must be an Mgn, since the cast otherwise
	/// throws InvalidCastException, and each deep-copied member of obj must be non-null.
	/// </summary>
	public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mgn __instanceToBeCopied = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mgn) obj;
		
		// The casts assume each __getDeepCopy returns an object of the field's own type; any other
		// type throws InvalidCastException and stops the copy partway.
		this.jaw= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2) __instanceToBeCopied.jaw.__getDeepCopy(GlobalContext);
		this.axi= __instanceToBeCopied.axi;
		this.amh= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) __instanceToBeCopied.amh.__getDeepCopy(GlobalContext);
		this.luy= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) __instanceToBeCopied.luy.__getDeepCopy(GlobalContext);
		this.luz= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) __instanceToBeCopied.luz.__getDeepCopy(GlobalContext);
		this.lva= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) __instanceToBeCopied.lva.__getDeepCopy(GlobalContext);
		this.lvb= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) __instanceToBeCopied.lvb.__getDeepCopy(GlobalContext);
		this.lvc= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) __instanceToBeCopied.lvc.__getDeepCopy(GlobalContext);
		// lis and lit are not replaced but copied into, so this instance's own lis and lit must
		// already exist when __MOVE runs.
		this.lis.__MOVE(__instanceToBeCopied.lis);
		this.lit.__MOVE(__instanceToBeCopied.lit);
		this.liu= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts) __instanceToBeCopied.liu.__getDeepCopy(GlobalContext);
		this.liv= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts) __instanceToBeCopied.liv.__getDeepCopy(GlobalContext);
		this.lvd= (System.Single) __instanceToBeCopied.lvd;
		this.lve= (System.Single) __instanceToBeCopied.lve;
		this.lvf= (System.Single) __instanceToBeCopied.lvf;
		this.lje= __instanceToBeCopied.lje;
		this.lvg= __instanceToBeCopied.lvg;
		this.lvh= (System.Single) __instanceToBeCopied.lvh;
		this.lvi= (System.Single) __instanceToBeCopied.lvi;
		this.lvj= (System.Single) __instanceToBeCopied.lvj;
		this.lvk= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iqf) __instanceToBeCopied.lvk.__getDeepCopy(GlobalContext);
		this.lvl= __instanceToBeCopied.lvl;
		this.lvm= __instanceToBeCopied.lvm;
		this.lvn= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ipx) __instanceToBeCopied.lvn.__getDeepCopy(GlobalContext);
		this.lvo= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Lvp) __instanceToBeCopied.lvo.__getDeepCopy(GlobalContext);
		this.lxc= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Lvp) __instanceToBeCopied.lxc.__getDeepCopy(GlobalContext);
		this.lxd= __instanceToBeCopied.lxd;
		this.aph= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayElement) __instanceToBeCopied.aph.__getDeepCopy(GlobalContext);
		this.lxe= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdm) __instanceToBeCopied.lxe.__getDeepCopy(GlobalContext);
		this.lxf= __instanceToBeCopied.lxf;
		this.ami= __instanceToBeCopied.ami;
		this.lxg= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) __instanceToBeCopied.lxg.__getDeepCopy(GlobalContext);
		// lkg, like lis, lit and lye, keeps its identity and only receives the source's content.
		this.lkg.__MOVE(__instanceToBeCopied.lkg);
		this.lxh= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Lxi) __instanceToBeCopied.lxh.__getDeepCopy(GlobalContext);
		this.lkb= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ap) __instanceToBeCopied.lkb.__getDeepCopy(GlobalContext);
		this.amj= __instanceToBeCopied.amj;
		this.amm= __instanceToBeCopied.amm;
		this.amn= __instanceToBeCopied.amn;
		this.lxt= __instanceToBeCopied.lxt;
		this.lxu= __instanceToBeCopied.lxu;
		this.lxv= (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) __instanceToBeCopied.lxv.__getDeepCopy(GlobalContext);
		this.lxw= (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) __instanceToBeCopied.lxw.__getDeepCopy(GlobalContext);
		this.lxx= __instanceToBeCopied.lxx;
		this.lxy= __instanceToBeCopied.lxy;
		this.lxz= __instanceToBeCopied.lxz;
		this.lya= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) __instanceToBeCopied.lya.__getDeepCopy(GlobalContext);
		this.lyb= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) __instanceToBeCopied.lyb.__getDeepCopy(GlobalContext);
		this.lyc= __instanceToBeCopied.lyc;
		this.ljz= __instanceToBeCopied.ljz;
		this.lyd= __instanceToBeCopied.lyd;
		this.lye.__MOVE(__instanceToBeCopied.lye);
		this.lyf= __instanceToBeCopied.lyf;
		this.lki= __instanceToBeCopied.lki;
		this.lkp= __instanceToBeCopied.lkp;
		this.lyg= (System.Single) __instanceToBeCopied.lyg;
		this.jvl= (System.Single) __instanceToBeCopied.jvl;
		this.lyh= __instanceToBeCopied.lyh;
		this.lyi= __instanceToBeCopied.lyi;
		this.amo= __instanceToBeCopied.amo;
		this.lkq= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Kbd) __instanceToBeCopied.lkq.__getDeepCopy(GlobalContext);
		this.lkr= __instanceToBeCopied.lkr;
		this.lks= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Kbd) __instanceToBeCopied.lks.__getDeepCopy(GlobalContext);
		this.lkt= __instanceToBeCopied.lkt;
		this.lku= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Kbd) __instanceToBeCopied.lku.__getDeepCopy(GlobalContext);
		this.lkv= __instanceToBeCopied.lkv;
		this.kfb= __instanceToBeCopied.kfb;
		// lgv is passed to __ArrayCopy.__MOVE with this instance's own lgv as the target, so the
		// array reference itself is never reassigned here.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__instanceToBeCopied.lgv, this.lgv, GlobalContext);
		this.afi= __instanceToBeCopied.afi;
		this.amg= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) __instanceToBeCopied.amg.__getDeepCopy(GlobalContext);
		this.llt= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Lyx) __instanceToBeCopied.llt.__getDeepCopy(GlobalContext);
		this.lmb= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Lmc) __instanceToBeCopied.lmb.__getDeepCopy(GlobalContext);
		this.kxh= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Lzg) __instanceToBeCopied.kxh.__getDeepCopy(GlobalContext);
		this.ltm= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Ltu) __instanceToBeCopied.ltm.__getDeepCopy(GlobalContext);
		// izi and lle are reference types assigned directly, so after a copy both instances point
		// at the same izi and lle, and a value written into one through SetValuesGeneric is seen
		// by the other.
		this.izi= __instanceToBeCopied.izi;
		this.lle= __instanceToBeCopied.lle;
		// These replace the mff, lmp and mfu created by the copy's constructor, so values set on
		// the source carry over into the copy.
		this.mff= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mgo) __instanceToBeCopied.mff.__getDeepCopy(GlobalContext);
		this.lmp= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mgr) __instanceToBeCopied.lmp.__getDeepCopy(GlobalContext);
		this.mfu= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mgs) __instanceToBeCopied.mfu.__getDeepCopy(GlobalContext);
		
	}

	/// <summary>
	/// Writes each recognised entry of values into one field. The keys are boxed Int64 ids, and
	/// Hashtable matches keys with Equals, so an entry stored under an Int32 with the same number
	/// is not found. Every assignment has its own catch, so a failed conversion or a missing target
	/// leaves that field unchanged without notice and the remaining ids are still processed. Ids
	/// absent from the table leave their fields untouched.
	/// </summary>
	public virtual void SetValuesGeneric(System.Collections.Hashtable values )
	{
	    object key = null;
	    object value = null;    
	    // Every inner try catches all exceptions, so only failures outside them reach the outer
	    // handler. For example, when values is null the first ContainsKey throws, and the handler
	    // logs key 2216112 with a null value.
	    try 
	    {
	    	key = 2216112L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			// Takes effect only after CreateAnimationInstances has created lle; while lle
	    			// is null the NullReferenceException is swallowed and the value is lost.
	    			lle.dgt = System.Convert.ToSingle(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 1937167831L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			// Convert.ToInt16 rounds fractional numbers to the nearest even integer (2.5
	    			// gives 2, 3.5 gives 4). It throws OverflowException outside -32768..32767,
	    			// for example for 40000, and the catch then leaves axh unchanged.
	    			mff.axh = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 1362193026L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			// Convert.ToInt64 accepts any numeric type or a numeric string; a value it
	    			// cannot convert leaves mfh as it was.
	    			mff.mfh = System.Convert.ToInt64(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 3176031255L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			mff.mgp = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 2457173913L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			mff.mgq = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 3277628950L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			// This is an unboxing cast, not a conversion: only a boxed bool works. A boxed
	    			// 1 or the string "true" throws InvalidCastException, and null throws
	    			// NullReferenceException; both leave mfn unchanged.
	    			mff.mfn = (Boolean)(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 229573994L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			lmp.mfp = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 2057794560L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			lmp.mfq = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 1849277259L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			lmp.mfr = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 279462651L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			lmp.mfs = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 2469282224L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			lmp.mft = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 956296584L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			lmp.ua = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 3277965554L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			// Only exactly 1 here makes the getters use the mfz values written below; 0, 2
	    			// or any other number sends them to the style lookup.
	    			mfu.mfw = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	// These six ids write through mfu.mfz into the fields that mec, maa, mej, mdy, mei and
	    	// lzq return when mfu.mfw is 1.
	    	key = 1472280613L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			mfu.mfz.mfp = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 289743102L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			mfu.mfz.mfq = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 3088583634L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			mfu.mfz.mfr = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 3330929250L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			mfu.mfz.mfs = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 1681731600L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			mfu.mfz.mft = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 4135565798L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			mfu.mfz.ua = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 4062784938L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			// The value must already be a string, because this is a cast rather than
	    			// ToString; a number throws InvalidCastException and is ignored. Each
	    			// successful write replaces lto with a new __IecString.
	    			ltm.lto = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)(value));
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 3451962224L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			// maa and mej compare this name with MeterDefaults.DefaultName to decide
	    			// whether stored values or style values apply.
	    			ltm.ltv.lto = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)(value));
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 2662675643L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			ltm.ltv.ltx = System.Convert.ToInt64(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 381541060L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			ltm.lty = (Boolean)(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	// izi may not exist yet; CreateAnimationInstances creates it when any of this and the
	    	// next two ids is present, and without it these writes are dropped.
	    	key = 2880254039L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			izi.ei.ue = (Boolean)(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 2496894244L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			izi.ei.agy = (Boolean)(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 1992176533L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			// Convert.ToInt32 overflows for values outside the Int32 range, for example
	    			// 3000000000, and ej then keeps its old value.
	    			izi.ej = System.Convert.ToInt32(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 3549563837L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			// afi is a field of this element itself, not of a sub-object, so no prior
	    			// creation step is needed.
	    			afi = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 1649127785L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			amg.vf = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 357335551L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			amg.vg = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 2422045748L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			amg.uc = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 2134141914L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			amg.ud = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 3719097617L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			amg.ahw = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 407095135L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			llt.lyy = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 339945632L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			llt.lyz = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 1404881523L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			// For string input Convert.ToSingle parses with the current culture, so text
	    			// such as "1.5" may be read differently under a culture whose decimal
	    			// separator is a comma; a parse failure leaves llv unchanged.
	    			llt.llv = System.Convert.ToSingle(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 3837067714L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			llt.llw = System.Convert.ToSingle(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 2867424708L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			llt.llx = System.Convert.ToSingle(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 440407611L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			llt.lly = System.Convert.ToSingle(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 2114303691L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			llt.vi = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 1527935698L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			llt.ane = System.Convert.ToInt64(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 3242473866L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			llt.llz = (Boolean)(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 2969766029L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			llt.lzd = (Boolean)(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 3645302305L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			llt.lze = (Boolean)(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 904667769L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			llt.lzf = (Boolean)(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 2431819421L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			lmb.lmd = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 518627256L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			// The string is turned into a char array with __toCharArray before it is
	    			// stored; a non-string value fails the cast and lmj keeps its content.
	    			lmb.lmh.lmj = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String)(value));
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 2750573338L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			lmb.lmh.lcr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)(value));
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 2798229494L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			lmb.rg.aha = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)(value));
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 942122628L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			lmb.rg.ahb = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 3057670479L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			lmb.rg.agl = System.Convert.ToInt64(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 4249794590L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			lmb.rg.ahc = System.Convert.ToInt64(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 3675475996L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			lmb.rg.ahd = System.Convert.ToInt64(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 1500670465L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			lmb.lmk.lmm = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String)(value));
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 637329562L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			lmb.lmk.lcr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)(value));
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 993465544L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			lmb.lmn = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 743178379L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			lmb.lmo = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 533464156L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			kxh.lzh.lzj = (Boolean)(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 2825429020L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			kxh.lzh.lzk = (Boolean)(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 2317034552L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			// The array is stored by reference after the cast, with no copy, so later
	    			// changes the caller makes to that array appear in lnf. An array of another
	    			// element type throws InvalidCastException and is ignored.
	    			kxh.lzh.lnd.lnf = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Lng[])(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    	key = 179174263L;
	    	if (values.ContainsKey(key))
	    	{
	    		try
	    		{
	    			value = values[key];
	    			kxh.lzh.lnd.lnj = System.Convert.ToInt16(value);
	    		}
	    		catch
	    		{
	    		}
	    	}
	    }
	    catch (Exception e)
	    {
	    	// The error is logged to the console rather than rethrown, so the caller cannot tell
	    	// that the ids after the failing point were skipped.
	    	System.Console.WriteLine("Invalid assignment: id = " + key + ", value = " + value);
	    	System.Console.WriteLine(e.StackTrace);
	    }
	}
	
	/// <summary>
	/// Creates the objects SetValuesGeneric needs for the ids present: lle for 2216112L, and izi
	/// for any of its three ids. Existing instances are kept, so repeated calls do not replace
	/// them. Call it with the same table before SetValuesGeneric; in the reverse order, values for
	/// these ids are silently dropped.
	/// </summary>
	public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		object key = null;
	    try 
	    {
	    	key = 2216112L;
	    	if (values.ContainsKey(key))
	    	{
	    		if (null == lle)
	    		{
	    			   lle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Llf(GlobalContext);
	    		}
	    	}
	    	key = 2880254039L;
	    	if (values.ContainsKey(key))
	    	{
	    		// The same null check repeats for each izi id, so only the first matching id
	    		// creates izi and the later checks find it present.
	    		if (null == izi)
	    		{
	    			   izi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
	    		}
	    	}
	    	key = 2496894244L;
	    	if (values.ContainsKey(key))
	    	{
	    		if (null == izi)
	    		{
	    			   izi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
	    		}
	    	}
	    	key = 1992176533L;
	    	if (values.ContainsKey(key))
	    	{
	    		if (null == izi)
	    		{
	    			   izi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
	    		}
	    	}
	    }
	    catch (Exception e)
	    {
	    	// Only the stack trace is printed here; unlike SetValuesGeneric, the failing key is
	    	// not logged.
	    	System.Console.WriteLine(e.StackTrace);
	    }
	}
	
	/// <summary>
	/// Looks up the six ids that SetValuesGeneric routes into mfu.mfz, but the lookups change no
	/// state; mfu, which holds mfz, is already created by __init.
	/// </summary>
	public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		object key = null;
	    try 
	    {
	    	key = 1472280613L;
	    	if (values.ContainsKey(key))
	    	{
	    	}
	    	key = 289743102L;
	    	if (values.ContainsKey(key))
	    	{
	    	}
	    	key = 3088583634L;
	    	if (values.ContainsKey(key))
	    	{
	    	}
	    	key = 3330929250L;
	    	if (values.ContainsKey(key))
	    	{
	    	}
	    	key = 1681731600L;
	    	if (values.ContainsKey(key))
	    	{
	    	}
	    	key = 4135565798L;
	    	if (values.ContainsKey(key))
	    	{
	    	}
	    }
	    catch (Exception e)
	    {
	    	System.Console.WriteLine(e.StackTrace);
	    }
	}

	/// <summary>
	/// Stores the code as given, with no range check; errorState starts at 0.
	/// </summary>
	public void SetErrorState(System.Int64 dwError)
	{
		errorState=dwError;    	
	}
	    
	/// <summary>
	/// Stores the reference as given, so null replaces the initial text.
	/// </summary>
	public void SetErrorText(System.String stError)
	{
		errorText=stError;    	
	}
	
	/// <summary>
	/// Reinitialises the element through __init and always returns false; dqc and baj are not read.
	/// Because the constructor calls it too, any later call resets lle to null and replaces mff,
	/// lmp and mfu, which loses every value set by SetValuesGeneric.
	/// </summary>
	public override System.Boolean arm(System.Boolean dqc, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		this . __init (GlobalContext);
		System.Boolean __Result = false;
		return __Result;
	}
	
	
	/// <summary>
	/// Returns mff.mgp unchanged; mgp is also the first field that lof folds into the checksum.
	/// </summary>
	public override System.Int16 mcz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		System.Int16 __Result = 0;
		System.Int16 __Mov0 = 0;
		
		__Mov0 = mff.mgp;
		__Result = __Mov0;
		return __Result;
	}
	
	
	/// <summary>
	/// Always returns true and reads no state.
	/// </summary>
	public override System.Boolean mdr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		System.Boolean __Result = false;
		System.Boolean __Mov1 = false;
		
		__Mov1 = true;
		__Result = __Mov1;
		return __Result;
	}
	
	
	/// <summary>
	/// Always returns false; baj is ignored.
	/// </summary>
	public override System.Boolean arn(System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		System.Boolean __Result = false;
		return __Result;
	}
	
	
	/// <summary>
	/// Returns mff.mgq unchanged; mgq is the second field that lof folds into the checksum.
	/// </summary>
	public override System.Int16 mds(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		System.Int16 __Result = 0;
		System.Int16 __Mov2 = 0;
		
		__Mov2 = mff.mgq;
		__Result = __Mov2;
		return __Result;
	}
	
	/// <summary>
	/// Always returns false and reads no state.
	/// </summary>
	public virtual System.Boolean mgt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		System.Boolean __Result = false;
		return __Result;
	}
	
	
	/// <summary>
	/// With mfu.mfw == 1 and mfu.mfz.mfp == 80 the result is 80. For any other mfw it reads the
	/// NeedleMovement style entry through GetDINT, passing 100, and narrows the DINT to Int16 with
	/// DINT_TO_INT.
	/// </summary>
	public override System.Int16 mec(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	    __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
		System.Int16 __Result = 0;
		System.Int16 __Sel0 = 0;
		
		if (mfu.mfw == 1)
		{
			__Sel0 = (System.Int16)mfu.mfz.mfp;
		}
		else
		{
			__Sel0 = (System.Int16)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__globalContext.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter360-Common-NeedleMovement", 100, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper) (null)), GlobalContext));
		}
		__Result = __Sel0;
		return __Result;
	}
	
	
	/// <summary>
	/// Adds a name check before the mfw switch. When ltm.ltv.lto equals MeterDefaults.DefaultName,
	/// the ScaleMovement style value is used even if mfw is 1, so a stored mfz.mfq only applies to
	/// elements whose name differs from the default.
	/// </summary>
	public override System.Int16 maa(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	    __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
		System.Int16 __Result = 0;
		System.Int16 __Sel1 = 0;
		
		if (ltm.ltv.lto.Equals(__globalContext.Visuelemmeter.MeterDefaults.DefaultName))
		{
			__Sel1 = (System.Int16)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__globalContext.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter360-Common-ScaleMovement", 49, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper) (null)), GlobalContext));
		}
		else
		{
			if (mfu.mfw == 1)
			{
				__Sel1 = (System.Int16)mfu.mfz.mfq;
			}
			else
			{
				__Sel1 = (System.Int16)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__globalContext.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter360-Common-ScaleMovement", 49, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper) (null)), GlobalContext));
			}
		}
		__Result = __Sel1;
		return __Result;
	}
	
	
	/// <summary>
	/// Same pattern as mec: mfw == 1 returns mfu.mfz.mfs, otherwise it returns the LabelOffset
	/// style entry, read with 50 passed to GetDINT.
	/// </summary>
	public override System.Int16 mdy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	    __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
		System.Int16 __Result = 0;
		System.Int16 __Sel2 = 0;
		
		if (mfu.mfw == 1)
		{
			__Sel2 = (System.Int16)mfu.mfz.mfs;
		}
		else
		{
			__Sel2 = (System.Int16)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__globalContext.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter360-Common-LabelOffset", 50, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper) (null)), GlobalContext));
		}
		__Result = __Sel2;
		return __Result;
	}
	
	
	/// <summary>
	/// Returns Int32 but makes the same three-way choice as maa, with mfz.mfr and the ScaleLength
	/// entry. The other two branches cast through Int16, so their results always lie within
	/// -32768..32767.
	/// </summary>
	public override System.Int32 mej(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	    __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
		System.Int32 __Result = 0;
		System.Int32 __Sel3 = 0;
		
		if (ltm.ltv.lto.Equals(__globalContext.Visuelemmeter.MeterDefaults.DefaultName))
		{
			// Only this branch stores the GetDINT result without narrowing, so a large style value
			// can come back unchanged here but not from the other branches.
			__Sel3 = __globalContext.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter360-Common-ScaleLength", 30, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper) (null)), GlobalContext);
		}
		else
		{
			if (mfu.mfw == 1)
			{
				__Sel3 = (System.Int16)mfu.mfz.mfr;
			}
			else
			{
				__Sel3 = (System.Int16)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__globalContext.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter360-Common-ScaleLength", 30, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper) (null)), GlobalContext));
			}
		}
		__Result = __Sel3;
		return __Result;
	}
	
	
	/// <summary>
	/// Always returns 0; dx is not read.
	/// </summary>
	public override System.Single mdp(System.Single dx, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		System.Single __Result = 0;
		return __Result;
	}
	
	
	/// <summary>
	/// Returns lle.dgt, the float SetValuesGeneric writes for id 2216112L. lle must have been
	/// created by CreateAnimationInstances, because __init leaves it null; mdb reports whether it
	/// is set.
	/// </summary>
	public override System.Single lzp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		System.Single __Result = 0;
		
		__Result = (float)(lle.dgt);
		return __Result;
	}
	
	
	/// <summary>
	/// mfw == 1 returns mfu.mfz.mft, otherwise it returns the UnitOffset style entry, read with 50
	/// passed to GetDINT.
	/// </summary>
	public override System.Int16 mei(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	    __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
		System.Int16 __Result = 0;
		System.Int16 __Sel4 = 0;
		
		if (mfu.mfw == 1)
		{
			__Sel4 = (System.Int16)mfu.mfz.mft;
		}
		else
		{
			__Sel4 = (System.Int16)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__globalContext.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter360-Common-UnitOffset", 50, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper) (null)), GlobalContext));
		}
		__Result = __Sel4;
		return __Result;
	}
	
	
	/// <summary>
	/// Compares references, not values: the result is true whenever lle is any object other than
	/// Constants2.NullObject.
	/// </summary>
	public override System.Boolean mdb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	    __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
		System.Boolean __Result = false;
		__Result = ((object)lle != __globalContext.Visuelembase.Constants2.NullObject);
		return __Result;
	}
	
	
	/// <summary>
	/// Builds a 32-bit checksum. The base value is first masked to its low 32 bits (a base result
	/// of -1 becomes 4294967295). Then mff.mgp and mff.mgq are converted with INT_TO_UDINT and
	/// folded in, in that order, through VisuFctAddChecksum, with a mask after each step. Changing
	/// mgp or mgq changes the checksum; lmp and mfu do not contribute.
	/// </summary>
	public override System.Int64 lof(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	    __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
		System.Int64 __Result = 0;
		
		__Result = System.Convert.ToInt64(base.lof(GlobalContext)) & System.UInt32.MaxValue;
		__Result = __globalContext.Visuelembase.VisuFctAddChecksum(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(mff.mgp), __Result, GlobalContext) & System.UInt32.MaxValue;
		__Result = __globalContext.Visuelembase.VisuFctAddChecksum(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(mff.mgq), __Result, GlobalContext) & System.UInt32.MaxValue;
		return __Result;
	}
	
	
	/// <summary>
	/// Overrides the base method with an empty body, so calling it on this element does nothing.
	/// </summary>
	public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	}
	
	
	/// <summary>
	/// Keeps only the low 32 bits of mff.mfh: 4294967301 (0x100000005) gives 5 and -1 gives
	/// 4294967295, so the result always lies in 0..4294967295.
	/// </summary>
	public override System.Int64 mda(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		System.Int64 __Result = 0;
		System.Int64 __Mov3 = 0;
		
		__Mov3 = mff.mfh & System.UInt32.MaxValue;
		__Result = __Mov3 & System.UInt32.MaxValue;
		return __Result;
	}
	
	
	/// <summary>
	/// Returns mff.axh, which SetValuesGeneric sets through Convert.ToInt16.
	/// </summary>
	public override System.Int16 mea(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		System.Int16 __Result = 0;
		System.Int16 __Mov4 = 0;
		
		__Mov4 = mff.axh;
		__Result = __Mov4;
		return __Result;
	}
	
	
	/// <summary>
	/// Returns Constants2.Mask8192 limited to its low 32 bits; the result does not depend on any
	/// field of this element.
	/// </summary>
	public override System.Int64 mab(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	    __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
		System.Int64 __Result = 0;
		System.Int64 __Mov5 = 0;
		
		__Mov5 = __globalContext.Visuelembase.Constants2.Mask8192 & System.UInt32.MaxValue;
		__Result = __Mov5 & System.UInt32.MaxValue;
		return __Result;
	}
	
	
	/// <summary>
	/// Returns mff.mfn, which SetValuesGeneric sets only from a boxed bool.
	/// </summary>
	public override System.Boolean meb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		System.Boolean __Result = false;
		System.Boolean __Mov6 = false;
		
		__Mov6 = mff.mfn;
		__Result = __Mov6;
		return __Result;
	}
	
	
	/// <summary>
	/// mfw == 1 returns mfu.mfz.ua, otherwise it returns the OriginalOffset style entry, read with
	/// 0 passed to GetDINT.
	/// </summary>
	public override System.Int16 lzq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	    __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
		System.Int16 __Result = 0;
		System.Int16 __Sel5 = 0;
		
		if (mfu.mfw == 1)
		{
			__Sel5 = (System.Int16)mfu.mfz.ua;
		}
		else
		{
			__Sel5 = (System.Int16)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__globalContext.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter360-Common-OriginalOffset", 0, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper) (null)), GlobalContext));
		}
		__Result = __Sel5;
		return __Result;
	}
	
	
}

}
