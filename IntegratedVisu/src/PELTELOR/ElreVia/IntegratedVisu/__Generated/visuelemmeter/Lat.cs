/*
 * Holds the state of a meter element in nested parts (kzl, kgw, laa, kns, kga, kgi, jsk and the
 * inherited iat and amg, plus kfk) and exposes it through overridden accessors of Kpb. Values
 * arrive as a Hashtable keyed by boxed long ids. CreateAnimationInstances has to run first so that
 * kfk and iat exist, and then SetValuesGeneric writes each id that is present into its field. Most
 * accessors return a field of laa.laf when laa.lac is 1 and otherwise read a named style integer
 * through context.Visuelembase.Commands.Style. kil folds kzl.lav and kzl.law into the base
 * checksum, and __getDeepCopy with __MOVE duplicates the whole element.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using _visuelembase = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using __cmpvisuhandler = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
public class Lat : Kpb, IVisualElementIECGenericAccess
{
	/// <summary>
	/// kfk starts null after __init and only CreateAnimationInstances creates it. ktv and
	/// SetValuesGeneric dereference it, so they need that call first.
	/// </summary>
	public Kfl kfk;

	public Lau kzl;

	public SelectionLinks kgw;

	public Lay laa;
	
	/// <summary>
	/// ich and ici only hold what SetErrorState and SetErrorText last stored. They start as 0 and
	/// "???".
	/// </summary>
	protected long ich = 0L;

	protected String ici = "???";

	/// <summary>
	/// The constructor resets through arm, which runs __init. That creates fresh kzl, kgw and laa
	/// and clears kfk.
	/// </summary>
	public Lat(IGlobalContext GlobalContext)
		: base(GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		arm(false, false, GlobalContext);
	}

	public override void __init(IGlobalContext GlobalContext)
	{
		base.__init(GlobalContext);
		__GlobalContext context = (__GlobalContext)GlobalContext;
		// Unlike the three parts below, kfk is not created here; see CreateAnimationInstances.
		kfk = null;
		kzl = new Lau(GlobalContext);
		kgw = new SelectionLinks(GlobalContext);
		laa = new Lay(GlobalContext);
	}

	/// <summary>
	/// The new Lat already has its own kzl, kgw and laa from __init, and __MOVE then replaces them
	/// with deep copies of the source's parts.
	/// </summary>
	public override object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		Lat copy = new Lat(GlobalContext);
		copy.__MOVE(this, GlobalContext);
		return copy;
	}

	/// <summary>
	/// Copies every inherited and own field from obj, which must be a Lat. Fields whose types have
	/// __getDeepCopy get independent copies. kcx, kcy, kel and ksk are overwritten in place through
	/// their own __MOVE, and the remaining fields are plain assignments.
	/// </summary>
	public override void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		Lat source = (Lat)obj;
		axi = source.axi;
		amh = (_visuelembase.ShapePoint)source.amh.__getDeepCopy(GlobalContext);
		kpe = (_visuelembase.FilledColorScheme)source.kpe.__getDeepCopy(GlobalContext);
		kpf = (_visuelembase.ElementLook)source.kpf.__getDeepCopy(GlobalContext);
		kpg = (_visuelembase.ElementLook)source.kpg.__getDeepCopy(GlobalContext);
		kph = (_visuelembase.ElementLook)source.kph.__getDeepCopy(GlobalContext);
		kpi = (_visuelembase.FilledColorScheme)source.kpi.__getDeepCopy(GlobalContext);
		kcx.__MOVE(source.kcx);
		kcy.__MOVE(source.kcy);
		kcz = (_visuelembase.ElementTexts)source.kcz.__getDeepCopy(GlobalContext);
		kda = (_visuelembase.ElementTexts)source.kda.__getDeepCopy(GlobalContext);
		kpj = (float)source.kpj;
		kpk = (float)source.kpk;
		kpl = (float)source.kpl;
		kdj = source.kdj;
		kpm = source.kpm;
		kpn = (float)source.kpn;
		kpo = (float)source.kpo;
		kpp = (float)source.kpp;
		kpq = (_visuelembase.Hsj)source.kpq.__getDeepCopy(GlobalContext);
		kpr = source.kpr;
		kps = source.kps;
		kpt = (_visuelembase.Hsb)source.kpt.__getDeepCopy(GlobalContext);
		kpu = (Kpv)source.kpu.__getDeepCopy(GlobalContext);
		kri = (Kpv)source.kri.__getDeepCopy(GlobalContext);
		krj = source.krj;
		aph = (_visuelembase.ArrayElement)source.aph.__getDeepCopy(GlobalContext);
		krk = (_visuelembase.Cdm)source.krk.__getDeepCopy(GlobalContext);
		krl = source.krl;
		ami = source.ami;
		krm = (_visuelembase.ChildSlots)source.krm.__getDeepCopy(GlobalContext);
		kel.__MOVE(source.kel);
		krn = (Kro)source.krn.__getDeepCopy(GlobalContext);
		keg = (_visuelembase.Ap)source.keg.__getDeepCopy(GlobalContext);
		amj = source.amj;
		amm = source.amm;
		amn = source.amn;
		krz = source.krz;
		ksa = source.ksa;
		ksb = (__cmpvisuhandler.VisuRectangle)source.ksb.__getDeepCopy(GlobalContext);
		ksc = (__cmpvisuhandler.VisuRectangle)source.ksc.__getDeepCopy(GlobalContext);
		ksd = source.ksd;
		kse = source.kse;
		ksf = source.ksf;
		ksg = (_visuelembase.ChildSlots)source.ksg.__getDeepCopy(GlobalContext);
		ksh = (_visuelembase.ChildSlots)source.ksh.__getDeepCopy(GlobalContext);
		ksi = source.ksi;
		kee = source.kee;
		ksj = source.ksj;
		ksk.__MOVE(source.ksk);
		ksl = source.ksl;
		ken = source.ken;
		keu = source.keu;
		ksm = (float)source.ksm;
		irn = (float)source.irn;
		ksn = source.ksn;
		kso = source.kso;
		amo = source.amo;
		kev = (_visuelembase.Ixh)source.kev.__getDeepCopy(GlobalContext);
		kew = source.kew;
		kex = (_visuelembase.Ixh)source.kex.__getDeepCopy(GlobalContext);
		kez = source.kez;
		kfa = (_visuelembase.Ixh)source.kfa.__getDeepCopy(GlobalContext);
		kfb = source.kfb;
		jbg = source.jbg;
		// kbd is copied into the array this instance already holds, not swapped for the source's
		// array, so the two never share it.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(
			source.kbd,
			kbd, GlobalContext);
		afi = source.afi;
		amg = (_visuelembase.ShapePoint)source.amg.__getDeepCopy(GlobalContext);
		kga = (Ktd)source.kga.__getDeepCopy(GlobalContext);
		kgi = (Kgj)source.kgi.__getDeepCopy(GlobalContext);
		jsk = (Ktm)source.jsk.__getDeepCopy(GlobalContext);
		kns = (Kzi)source.kns.__getDeepCopy(GlobalContext);
		// iat and kfk are assigned by reference, so the copy and the source share those objects. A
		// value later written into kfk.kfm or iat through one of them shows on the other.
		iat = source.iat;
		kfk = source.kfk;
		kzl = (Lau)source.kzl.__getDeepCopy(GlobalContext);
		kgw = (SelectionLinks)source.kgw.__getDeepCopy(GlobalContext);
		laa = (Lay)source.laa.__getDeepCopy(GlobalContext);
	}

	/// <summary>
	/// Applies each entry of values whose key is one of the listed ids to its field, in the fixed
	/// order below. Keys must be boxed long values: a boxed int 2216112 does not equal the boxed
	/// long, so that entry would be skipped. Fields whose ids are absent stay unchanged.
	/// </summary>
	public virtual void SetValuesGeneric(System.Collections.Hashtable values)
	{
		Object key = null;
		Object value = null;
		// All assignments share one try. The first failing entry logs its id and value, the
		// assignments before it stay applied, and every later id is skipped.
		try
		{
			key = (long)2216112;
			if (values.ContainsKey(key))
			{
				value = values[key];
				// Needs kfk from CreateAnimationInstances. If kfk is still null, this throws
				// NullReferenceException and the rest of the map is skipped.
				kfk.kfm = Convert.ToSingle(value);
			}
			key = (long)1937167831;
			if (values.ContainsKey(key))
			{
				value = values[key];
				// Convert.ToInt16 turns a null value into 0 and throws OverflowException outside
				// -32768..32767, for example for 40000.
				kzl.axh = Convert.ToInt16(value);
			}
			key = (long)1362193026;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kzl.kzn = Convert.ToInt64(value);
			}
			key = (long)3176031255;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kzl.lav = Convert.ToInt16(value);
			}
			key = (long)2457173913;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kzl.law = Convert.ToInt16(value);
			}
			key = (long)3277628950;
			if (values.ContainsKey(key))
			{
				value = values[key];
				// This is a direct unbox, unlike the Convert calls, so only a boxed bool works. A
				// boxed int 1 or the string "true" throws InvalidCastException.
				kzl.kzt = (bool)value;
			}
			key = (long)229573994;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kgw.kzv = Convert.ToInt16(value);
			}
			key = (long)2057794560;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kgw.kzw = Convert.ToInt16(value);
			}
			key = (long)1849277259;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kgw.kzx = Convert.ToInt16(value);
			}
			key = (long)279462651;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kgw.kzy = Convert.ToInt16(value);
			}
			key = (long)2469282224;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kgw.kzz = Convert.ToInt16(value);
			}
			key = (long)956296584;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kgw.ua = Convert.ToInt16(value);
			}
			key = (long)3277965554;
			if (values.ContainsKey(key))
			{
				value = values[key];
				laa.lac = Convert.ToInt16(value);
			}
			key = (long)1472280613;
			if (values.ContainsKey(key))
			{
				value = values[key];
				laa.laf.kzv = Convert.ToInt16(value);
			}
			key = (long)289743102;
			if (values.ContainsKey(key))
			{
				value = values[key];
				laa.laf.kzw = Convert.ToInt16(value);
			}
			key = (long)3088583634;
			if (values.ContainsKey(key))
			{
				value = values[key];
				laa.laf.kzx = Convert.ToInt16(value);
			}
			key = (long)3330929250;
			if (values.ContainsKey(key))
			{
				value = values[key];
				laa.laf.kzy = Convert.ToInt16(value);
			}
			key = (long)1681731600;
			if (values.ContainsKey(key))
			{
				value = values[key];
				laa.laf.kzz = Convert.ToInt16(value);
			}
			key = (long)4135565798;
			if (values.ContainsKey(key))
			{
				value = values[key];
				laa.laf.ua = Convert.ToInt16(value);
			}
			key = (long)4062784938;
			if (values.ContainsKey(key))
			{
				value = values[key];
				// Replaces kns.knu with a new string object built from the value instead of
				// editing the existing one. A value that is not a string throws
				// InvalidCastException.
				kns.knu = new __Predefined.__IecString((String)value);
			}
			key = (long)3451962224;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kns.kob.knu = new __Predefined.__IecString((String)value);
			}
			key = (long)2662675643;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kns.kob.kod = Convert.ToInt64(value);
			}
			key = (long)381541060;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kns.koe = (bool)value;
			}
			key = (long)2880254039;
			if (values.ContainsKey(key))
			{
				value = values[key];
				// CreateAnimationInstances creates iat when it is null and any of these three ids
				// is present, so it has to be called before this.
				iat.ei.ue = (bool)value;
			}
			key = (long)2496894244;
			if (values.ContainsKey(key))
			{
				value = values[key];
				iat.ei.agy = (bool)value;
			}
			key = (long)1992176533;
			if (values.ContainsKey(key))
			{
				value = values[key];
				iat.ej = Convert.ToInt32(value);
			}
			key = (long)3549563837;
			if (values.ContainsKey(key))
			{
				value = values[key];
				afi = Convert.ToInt16(value);
			}
			key = (long)1649127785;
			if (values.ContainsKey(key))
			{
				value = values[key];
				amg.vf = Convert.ToInt16(value);
			}
			key = (long)357335551;
			if (values.ContainsKey(key))
			{
				value = values[key];
				amg.vg = Convert.ToInt16(value);
			}
			key = (long)2422045748;
			if (values.ContainsKey(key))
			{
				value = values[key];
				amg.uc = Convert.ToInt16(value);
			}
			key = (long)2134141914;
			if (values.ContainsKey(key))
			{
				value = values[key];
				amg.ud = Convert.ToInt16(value);
			}
			key = (long)3719097617;
			if (values.ContainsKey(key))
			{
				value = values[key];
				amg.ahw = Convert.ToInt16(value);
			}
			key = (long)407095135;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kga.kte = Convert.ToInt16(value);
			}
			key = (long)339945632;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kga.ktf = Convert.ToInt16(value);
			}
			key = (long)1404881523;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kga.kgc = Convert.ToSingle(value);
			}
			key = (long)3837067714;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kga.kgd = Convert.ToSingle(value);
			}
			key = (long)2867424708;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kga.kge = Convert.ToSingle(value);
			}
			key = (long)440407611;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kga.kgf = Convert.ToSingle(value);
			}
			key = (long)2114303691;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kga.vi = Convert.ToInt16(value);
			}
			key = (long)1527935698;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kga.ane = Convert.ToInt64(value);
			}
			key = (long)3242473866;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kga.kgg = (bool)value;
			}
			key = (long)2969766029;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kga.ktj = (bool)value;
			}
			key = (long)3645302305;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kga.ktk = (bool)value;
			}
			key = (long)904667769;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kga.ktl = (bool)value;
			}
			key = (long)2431819421;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kgi.kgk = Convert.ToInt16(value);
			}
			key = (long)518627256;
			if (values.ContainsKey(key))
			{
				value = values[key];
				// kgq is filled through __toCharArray, while the neighbouring string fields get
				// new __IecString objects.
				kgi.kgo.kgq = __Predefined.__IecString.__toCharArray((String)value);
			}
			key = (long)2750573338;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kgi.kgo.jxi = new __Predefined.__IecString((String)value);
			}
			key = (long)2798229494;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kgi.rg.aha = new __Predefined.__IecString((String)value);
			}
			key = (long)942122628;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kgi.rg.ahb = Convert.ToInt16(value);
			}
			key = (long)3057670479;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kgi.rg.agl = Convert.ToInt64(value);
			}
			key = (long)4249794590;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kgi.rg.ahc = Convert.ToInt64(value);
			}
			key = (long)3675475996;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kgi.rg.ahd = Convert.ToInt64(value);
			}
			key = (long)1500670465;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kgi.kgr.kgt = __Predefined.__IecString.__toCharArray((String)value);
			}
			key = (long)637329562;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kgi.kgr.jxi = new __Predefined.__IecString((String)value);
			}
			key = (long)993465544;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kgi.kgu = Convert.ToInt16(value);
			}
			key = (long)743178379;
			if (values.ContainsKey(key))
			{
				value = values[key];
				kgi.kgv = Convert.ToInt16(value);
			}
			key = (long)533464156;
			if (values.ContainsKey(key))
			{
				value = values[key];
				jsk.ktn.ktp = (bool)value;
			}
			key = (long)2825429020;
			if (values.ContainsKey(key))
			{
				value = values[key];
				jsk.ktn.ktq = (bool)value;
			}
			key = (long)2317034552;
			if (values.ContainsKey(key))
			{
				value = values[key];
				// The array is stored by reference, not copied, so later changes to the caller's
				// Khn[] show through khm.
				jsk.ktn.khk.khm = (Khn[])value;
			}
			key = (long)179174263;
			if (values.ContainsKey(key))
			{
				value = values[key];
				jsk.ktn.khk.khq = Convert.ToInt16(value);
			}
		}
		catch (Exception exception)
		{
			// Logs to the console and returns without rethrowing, so callers get no signal that
			// part of the map was not applied.
			Console.WriteLine((((((((("Invalid assignment: id = " + key) + ", value = ") + value)))))));
			Console.WriteLine(exception.StackTrace);
		}
	}

	/// <summary>
	/// Creates only the objects that SetValuesGeneric needs and that __init leaves out: kfk for id
	/// 2216112, and iat for ids 2880254039, 2496894244 and 1992176533. An existing instance is
	/// kept, so calling this twice does not discard values already written.
	/// </summary>
	public virtual void CreateAnimationInstances(
		System.Collections.Hashtable values,
		IGlobalContext GlobalContext)
	{
		Object key = null;
		try
		{
			key = (long)2216112;
			if (values.ContainsKey(key))
			{
				if (null == kfk)
				{
					kfk = new Kfl(GlobalContext);
				}
			}
			key = (long)2880254039;
			if (values.ContainsKey(key))
			{
				if (null == iat)
				{
					iat = new _visuelembase.DualElement(GlobalContext);
				}
			}
			// The same null check repeats for each id, so iat is created once however many of the
			// three ids are present.
			key = (long)2496894244;
			if (values.ContainsKey(key))
			{
				if (null == iat)
				{
					iat = new _visuelembase.DualElement(GlobalContext);
				}
			}
			key = (long)1992176533;
			if (values.ContainsKey(key))
			{
				if (null == iat)
				{
					iat = new _visuelembase.DualElement(GlobalContext);
				}
			}
		}
		catch (Exception exception)
		{
			Console.WriteLine(exception.StackTrace);
		}
	}

	public virtual void CreateMultipleUsageInstances(
		System.Collections.Hashtable values,
		IGlobalContext GlobalContext)
	{
		Object key = null;
		try
		{
		}
		catch (Exception exception)
		{
			Console.WriteLine(exception.StackTrace);
		}
	}

	public void SetErrorState(long dwError)
	{
		ich = dwError;
	}

	public void SetErrorText(String stError)
	{
		ici = stError;
	}

	/// <summary>
	/// Both flags are ignored. Every call re-runs __init, which replaces kzl, kgw and laa with
	/// fresh objects and sets kfk back to null, and then returns false.
	/// </summary>
	public override bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool result = false;
		return result;
	}

	/// <summary>
	/// kwl and kxe return kzl.lav and kzl.law unchanged; these are the same two values that kil
	/// adds to the checksum.
	/// </summary>
	public override short kwl(IGlobalContext GlobalContext)
	{
		short result = 0;
		short value = 0;
		value = kzl.lav;
		result = value;
		return result;
	}

	/// <summary>
	/// Returns true on every call.
	/// </summary>
	public override bool kxd(IGlobalContext GlobalContext)
	{
		bool result = false;
		bool value = false;
		value = true;
		result = value;
		return result;
	}

	/// <summary>
	/// Extends the base checksum with kzl.lav and then kzl.law, masking to the low 32 bits after
	/// each step, so the result fits an unsigned 32-bit value. A change to either field changes the
	/// checksum.
	/// </summary>
	public override long kil(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		long result = 0L;
		// For example, a base value of 0x1_0000_0007 becomes 7 before the first VisuFctAddChecksum
		// call.
		result = base.kil(GlobalContext) & 4294967295L;
		result = context.Visuelembase.VisuFctAddChecksum(__Predefined.__ConversionFunctions.INT_TO_UDINT(kzl.lav), result, GlobalContext) & 4294967295L;
		result = context.Visuelembase.VisuFctAddChecksum(__Predefined.__ConversionFunctions.INT_TO_UDINT(kzl.law), result, GlobalContext) & 4294967295L;
		return result;
	}

	/// <summary>
	/// arn ignores baj and, like laz below, returns false on every call.
	/// </summary>
	public override bool arn(bool baj, IGlobalContext GlobalContext)
	{
		bool result = false;
		return result;
	}

	public override short kxe(IGlobalContext GlobalContext)
	{
		short result = 0;
		short value = 0;
		value = kzl.law;
		result = value;
		return result;
	}

	/// <summary>
	/// kyo, kxk, kyi and ktw share one rule. When laa.lac is exactly 1 they return a field of
	/// laa.laf (kzz, kzy, kzv, ua). For any other lac, including 0 after __init, they read the
	/// named style integer and narrow it with DINT_TO_INT. For example, lac = 1 with laf.kzz = 12
	/// makes kyo return 12.
	/// </summary>
	public override short kyo(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		short result = 0;
		short value = 0;
		if (laa.lac == 1)
		{
			value = laa.laf.kzz;
		}
		else
		{
			// The style key and the number passed with it differ per accessor: 50 here and in kxk,
			// 100 in kyi, and 0 in ktw.
			value = __Predefined.__ConversionFunctions.DINT_TO_INT(
				context.Visuelembase.Commands.Style.GetDINT(
					"Element-Meter-Meter360-Common-UnitOffset",
					50,
					null, GlobalContext));
		}
		result = value;
		return result;
	}

	/// <summary>
	/// kug and kyp first compare kns.kob.knu with context.Visuelemmeter.Kog.koi. When they are
	/// equal, the style value is used even if laa.lac is 1, and only otherwise does the lac rule
	/// apply.
	/// </summary>
	public override short kug(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		short result = 0;
		short value = 0;
		if (kns.kob.knu.Equals(
			context.Visuelemmeter.Kog.koi))
		{
			value = __Predefined.__ConversionFunctions.DINT_TO_INT(
				context.Visuelembase.Commands.Style.GetDINT(
					"Element-Meter-Meter360-Common-ScaleMovement",
					49,
					null, GlobalContext));
		}
		else
		{
			if (laa.lac == 1)
			{
				value = laa.laf.kzw;
			}
			else
			{
				value = __Predefined.__ConversionFunctions.DINT_TO_INT(
					context.Visuelembase.Commands.Style.GetDINT(
						"Element-Meter-Meter360-Common-ScaleMovement",
						49,
						null, GlobalContext));
			}
		}
		result = value;
		return result;
	}

	public override short kxk(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		short result = 0;
		short value = 0;
		if (laa.lac == 1)
		{
			value = laa.laf.kzy;
		}
		else
		{
			value = __Predefined.__ConversionFunctions.DINT_TO_INT(
				context.Visuelembase.Commands.Style.GetDINT(
					"Element-Meter-Meter360-Common-LabelOffset",
					50,
					null, GlobalContext));
		}
		result = value;
		return result;
	}

	/// <summary>
	/// Unlike the short accessors, kyp returns int. In the matching-string branch the style value
	/// is returned without DINT_TO_INT, while the other style branch narrows it and the lac branch
	/// widens the short laf.kzx.
	/// </summary>
	public override int kyp(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		int result = 0;
		int value = 0;
		if (kns.kob.knu.Equals(
			context.Visuelemmeter.Kog.koi))
		{
			value = context.Visuelembase.Commands.Style.GetDINT(
				"Element-Meter-Meter360-Common-ScaleLength",
				30,
				null, GlobalContext);
		}
		else
		{
			if (laa.lac == 1)
			{
				value = laa.laf.kzx;
			}
			else
			{
				value = __Predefined.__ConversionFunctions.DINT_TO_INT(
					context.Visuelembase.Commands.Style.GetDINT(
						"Element-Meter-Meter360-Common-ScaleLength",
						30,
						null, GlobalContext));
			}
		}
		result = value;
		return result;
	}

	public override short kyi(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		short result = 0;
		short value = 0;
		if (laa.lac == 1)
		{
			value = laa.laf.kzv;
		}
		else
		{
			value = __Predefined.__ConversionFunctions.DINT_TO_INT(
				context.Visuelembase.Commands.Style.GetDINT(
					"Element-Meter-Meter360-Common-NeedleMovement",
					100,
					null, GlobalContext));
		}
		result = value;
		return result;
	}

	/// <summary>
	/// Ignores dx and returns 0.
	/// </summary>
	public override float kxb(float dx, IGlobalContext GlobalContext)
	{
		float result = 0f;
		return result;
	}

	/// <summary>
	/// Reads kfk.kfm, so kfk must already have been created by CreateAnimationInstances. kwn
	/// reports whether kfk differs from the context's NullObject.
	/// </summary>
	public override float ktv(IGlobalContext GlobalContext)
	{
		float result = 0f;
		result = (float)kfk.kfm;
		return result;
	}

	public override bool kwn(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		bool result = false;
		result = kfk != context.Visuelembase.Constants2.NullObject;
		return result;
	}

	public virtual bool laz(IGlobalContext GlobalContext)
	{
		bool result = false;
		return result;
	}

	public override void alb(IGlobalContext GlobalContext)
	{
	}

	/// <summary>
	/// Keeps the low 32 bits of kzl.kzn: 0x1_0000_0005 gives 5, and negative values come back as
	/// large positive ones, for example -1 gives 4294967295.
	/// </summary>
	public override long kwm(IGlobalContext GlobalContext)
	{
		long result = 0L;
		long value = 0L;
		value = kzl.kzn & 4294967295L;
		result = value & 4294967295L;
		return result;
	}

	/// <summary>
	/// kxm and kxn return kzl.axh and kzl.kzt unchanged.
	/// </summary>
	public override short kxm(IGlobalContext GlobalContext)
	{
		short result = 0;
		short value = 0;
		value = kzl.axh;
		result = value;
		return result;
	}

	/// <summary>
	/// Returns the context's Mask8192 limited to its low 32 bits and reads no field of this
	/// element.
	/// </summary>
	public override long kuh(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		long result = 0L;
		long value = 0L;
		value = context.Visuelembase.Constants2.Mask8192 & 4294967295L;
		result = value & 4294967295L;
		return result;
	}

	public override bool kxn(IGlobalContext GlobalContext)
	{
		bool result = false;
		bool value = false;
		value = kzl.kzt;
		result = value;
		return result;
	}

	public override short ktw(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		short result = 0;
		short value = 0;
		if (laa.lac == 1)
		{
			value = laa.laf.ua;
		}
		else
		{
			value = __Predefined.__ConversionFunctions.DINT_TO_INT(
				context.Visuelembase.Commands.Style.GetDINT(
					"Element-Meter-Meter360-Common-OriginalOffset",
					0,
					null, GlobalContext));
		}
		result = value;
		return result;
	}
}
}
