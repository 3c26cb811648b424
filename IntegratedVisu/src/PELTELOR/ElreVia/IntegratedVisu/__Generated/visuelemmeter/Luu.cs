/*
 * Implements a meter visual element whose layout and label depend on a quadrant selector and on
 * optional custom values. A host passes state as a Hashtable keyed by boxed Int64 ids.
 * CreateAnimationInstances first creates the optional lle and izi objects. SetValuesGeneric then
 * converts each present entry and writes it into fields of lle, mff, lmp, mfu, ltm, izi, amg, llt,
 * lmb and kxh. The overridden base methods read that state: mff.mbv picks paired values and a
 * corner suffix, mfu.mfw chooses between mfu.mfz values and style lookups, and ltm.ltv.lto decides
 * when style defaults win.
 */
#pragma warning disable 1591

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
	using System;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.ConvertedIECCode;
	
	/// <summary>
	/// Every instance is built through the constructor, which runs arm and therefore __init. Copies
	/// made by __getDeepCopy start from that same initialised state before __MOVE overwrites them.
	/// </summary>
	public class Luu : Luv, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
	{
		/// <summary>
		/// Optional part: __init sets it to null, and only CreateAnimationInstances creates it,
		/// when the values table holds its id. Until then, lzp and the write in SetValuesGeneric
		/// have no object to use.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Llf lle;
		/// <summary>
		/// Holds the quadrant selector mbv plus axh, mfh and mfn, which mea, mda and meb return.
		/// __init gives each instance a new object.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mfg mff;
		/// <summary>
		/// Receives six Int16 values from SetValuesGeneric. None of the overrides shown here read
		/// it.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mfo lmp;
		/// <summary>
		/// mfw == 1 makes mec, mdy, mei, mej, maa and lzq use the values in mfz instead of style
		/// lookups.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mfv mfu;

		// implements PELTELOR.ElreVia.VisuGenerated.IGenericAccess
		protected long jax = 0;
		/// <summary>
		/// Error text stored by SetErrorText; starts as "???" until a caller replaces it.
		/// </summary>
		protected string jay = "???";

		/// <summary>
		/// The context must be a __GlobalContext, or the cast below throws InvalidCastException
		/// before arm runs.
		/// </summary>
		public Luu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
				base(GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext) GlobalContext;


			// arm calls __init, so the new object has a null lle and fresh mff, lmp and mfu
			// objects.
			arm(false, false, GlobalContext);
		}

		/// <summary>
		/// The base fields are initialised first, then this class's parts. Calling it again later
		/// discards the existing mff, lmp and mfu objects and nulls lle.
		/// </summary>
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
		
			__GlobalContext GC = (__GlobalContext) GlobalContext;

			// lle stays null until CreateAnimationInstances finds its id.
			this.lle = null;
			this.mff = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mfg(GlobalContext);
			this.lmp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mfo(GlobalContext);
			this.mfu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mfv(GlobalContext);
			
		}

		/// <summary>
		/// The constructor already runs __init, so dest starts with its own mff, lmp and mfu.
		/// __MOVE then replaces every listed field with values taken from this instance.
		/// </summary>
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext) GlobalContext;
			
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Luu dest = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Luu(GlobalContext);
			
			dest.__MOVE(this, GlobalContext);
			
            return dest;
		}

		/// <summary>
		/// obj must be a Luu, or the cast throws. Object-valued fields get independent copies
		/// through __getDeepCopy. lis, lit, lkg and lye are copied into this instance's existing
		/// objects with __MOVE. lgv goes element by element into the existing array. All other
		/// fields are plain assignments.
		/// </summary>
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Luu reference = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Luu) obj;

			this.jaw = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2) reference.jaw.__getDeepCopy(GlobalContext);
			this.axi = reference.axi;
			this.amh = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) reference.amh.__getDeepCopy(GlobalContext);
			this.luy = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) reference.luy.__getDeepCopy(GlobalContext);
			this.luz = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) reference.luz.__getDeepCopy(GlobalContext);
			this.lva = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) reference.lva.__getDeepCopy(GlobalContext);
			this.lvb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) reference.lvb.__getDeepCopy(GlobalContext);
			this.lvc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) reference.lvc.__getDeepCopy(GlobalContext);
			// Copied into the existing lis object instead of replacing it, so anything already
			// holding a reference to this.lis sees the new content.
			this.lis.__MOVE(reference.lis);
			this.lit.__MOVE(reference.lit);
			this.liu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts) reference.liu.__getDeepCopy(GlobalContext);
			this.liv = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts) reference.liv.__getDeepCopy(GlobalContext);
			this.lvd = (float) reference.lvd;
			this.lve = (float) reference.lve;
			this.lvf = (float) reference.lvf;
			this.lje = reference.lje;
			this.lvg = reference.lvg;
			this.lvh = (float) reference.lvh;
			this.lvi = (float) reference.lvi;
			this.lvj = (float) reference.lvj;
			this.lvk = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iqf) reference.lvk.__getDeepCopy(GlobalContext);
			this.lvl = reference.lvl;
			this.lvm = reference.lvm;
			this.lvn = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ipx) reference.lvn.__getDeepCopy(GlobalContext);
			this.lvo = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Lvp) reference.lvo.__getDeepCopy(GlobalContext);
			this.lxc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Lvp) reference.lxc.__getDeepCopy(GlobalContext);
			this.lxd = reference.lxd;
			this.aph = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayElement) reference.aph.__getDeepCopy(GlobalContext);
			this.lxe = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdm) reference.lxe.__getDeepCopy(GlobalContext);
			this.lxf = reference.lxf;
			this.ami = reference.ami;
			this.lxg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) reference.lxg.__getDeepCopy(GlobalContext);
			this.lkg.__MOVE(reference.lkg);
			this.lxh = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Lxi) reference.lxh.__getDeepCopy(GlobalContext);
			this.lkb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ap) reference.lkb.__getDeepCopy(GlobalContext);
			this.amj = reference.amj;
			this.amm = reference.amm;
			this.amn = reference.amn;
			this.lxt = reference.lxt;
			this.lxu = reference.lxu;
			this.lxv = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) reference.lxv.__getDeepCopy(GlobalContext);
			this.lxw = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) reference.lxw.__getDeepCopy(GlobalContext);
			this.lxx = reference.lxx;
			this.lxy = reference.lxy;
			this.lxz = reference.lxz;
			this.lya = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) reference.lya.__getDeepCopy(GlobalContext);
			this.lyb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) reference.lyb.__getDeepCopy(GlobalContext);
			this.lyc = reference.lyc;
			this.ljz = reference.ljz;
			this.lyd = reference.lyd;
			this.lye.__MOVE(reference.lye);
			this.lyf = reference.lyf;
			this.lki = reference.lki;
			this.lkp = reference.lkp;
			this.lyg = (float) reference.lyg;
			this.jvl = (float) reference.jvl;
			this.lyh = reference.lyh;
			this.lyi = reference.lyi;
			this.amo = reference.amo;
			this.lkq = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Kbd) reference.lkq.__getDeepCopy(GlobalContext);
			this.lkr = reference.lkr;
			this.lks = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Kbd) reference.lks.__getDeepCopy(GlobalContext);
			this.lkt = reference.lkt;
			this.lku = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Kbd) reference.lku.__getDeepCopy(GlobalContext);
			this.lkv = reference.lkv;
			this.kfb = reference.kfb;
			// Copies reference.lgv into the array this instance already owns, so this.lgv keeps
			// its identity.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(reference.lgv, this.lgv, GlobalContext);
			this.afi = reference.afi;
			this.amg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) reference.amg.__getDeepCopy(GlobalContext);
			this.llt = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Lyx) reference.llt.__getDeepCopy(GlobalContext);
			this.lmb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Lmc) reference.lmb.__getDeepCopy(GlobalContext);
			this.kxh = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Lzg) reference.kxh.__getDeepCopy(GlobalContext);
			this.ltm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Ltu) reference.ltm.__getDeepCopy(GlobalContext);
			// izi is a plain reference assignment, not a deep copy, so source and copy share the
			// same izi object.
			this.izi = reference.izi;
			// Also a plain reference assignment, so both instances share one lle object, or both
			// hold null.
			this.lle = reference.lle;
			// These three are deep-copied, so later SetValuesGeneric writes to one instance do not
			// reach the other.
			this.mff = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mfg) reference.mff.__getDeepCopy(GlobalContext);
			this.lmp = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mfo) reference.lmp.__getDeepCopy(GlobalContext);
			this.mfu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Mfv) reference.mfu.__getDeepCopy(GlobalContext);
		}
		
		#region IVisualElementIEC Members
		/// <summary>
		/// Each id is looked up as a boxed Int64. Hashtable matches keys through Equals, so a key
		/// stored as Int32 with the same number is not found. Each entry has its own try/catch: a
		/// failed conversion, an overflow or an unboxing mismatch leaves that field unchanged, and
		/// the remaining ids are still processed.
		/// </summary>
		public virtual void SetValuesGeneric(System.Collections.Hashtable values)
		{
			object id = null;
			object val = null;

			// The inner catches absorb failures from individual entries. This outer handler mainly
			// sees failures of ContainsKey itself. For example, if values is null, id is already
			// 2216112 when ContainsKey throws, so the log line shows that id and an empty value.
			try
			{
				id = (Int64) 2216112;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						// Convert.ToSingle accepts any IConvertible, such as an int or a numeric
						// string. If lle has not been created, the write throws and the empty
						// catch swallows it.
						lle.dgt = Convert.ToSingle(val);
					}
					catch {}
				}
				id = (Int64) 1937167831;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						// Convert.ToInt16 throws OverflowException outside -32768..32767. For
						// example, 40000 leaves mff.axh unchanged.
						mff.axh = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 1362193026;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						mff.mfh = Convert.ToInt64(val);
					}
					catch {}
				}
				id = (Int64) 3357809399;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						// mbv selects the results of mcz, mds and log. Only 0 to 3 produce
						// non-empty choices there.
						mff.mbv = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 3277628950;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						// A direct unbox: the value must be a boxed bool. A string "true" or an
						// int 1 throws InvalidCastException, which is swallowed.
						mff.mfn = (bool) val;
					}
					catch {}
				}
				id = (Int64) 229573994;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						lmp.mfp = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 2057794560;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						lmp.mfq = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 1849277259;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						lmp.mfr = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 279462651;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						lmp.mfs = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 2469282224;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						lmp.mft = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 956296584;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						lmp.ua = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 3277965554;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						mfu.mfw = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 1472280613;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						// The six ids for mfu.mfz are the ones CreateMultipleUsageInstances tests.
						// These values are used by the layout methods only while mfu.mfw is 1.
						mfu.mfz.mfp = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 289743102;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						mfu.mfz.mfq = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 3088583634;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						mfu.mfz.mfr = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 3330929250;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						mfu.mfz.mfs = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 1681731600;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						mfu.mfz.mft = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 4135565798;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						mfu.mfz.ua = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 4062784938;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						// A non-string value fails the cast, and the previous ltm.lto stays in
						// place.
						ltm.lto = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string) val);
					}
					catch {}
				}
				id = (Int64) 3451962224;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						// ltm.ltv.lto is the text that log, mej, maa and lzq compare with
						// MeterDefaults.EmptyText and DefaultName.
						ltm.ltv.lto = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string) val);
					}
					catch {}
				}
				id = (Int64) 2662675643;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						ltm.ltv.ltx = Convert.ToInt64(val);
					}
					catch {}
				}
				id = (Int64) 381541060;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						ltm.lty = (bool) val;
					}
					catch {}
				}
				id = (Int64) 2880254039;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						// Writes through izi, which CreateAnimationInstances creates when this id
						// or one of the next two is present.
						izi.ei.ue = (bool) val;
					}
					catch {}
				}
				id = (Int64) 2496894244;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						izi.ei.agy = (bool) val;
					}
					catch {}
				}
				id = (Int64) 1992176533;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						izi.ej = Convert.ToInt32(val);
					}
					catch {}
				}
				id = (Int64) 3549563837;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						afi = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 1649127785;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						// amg fields are read by lzq when axi is 8 or 10. In those cases uc and ud
						// feed its size calculation.
						amg.vf = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 357335551;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						amg.vg = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 2422045748;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						amg.uc = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 2134141914;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						amg.ud = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 3719097617;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						amg.ahw = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 407095135;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						llt.lyy = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 339945632;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						llt.lyz = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 1404881523;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						llt.llv = Convert.ToSingle(val);
					}
					catch {}
				}
				id = (Int64) 3837067714;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						llt.llw = Convert.ToSingle(val);
					}
					catch {}
				}
				id = (Int64) 2867424708;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						llt.llx = Convert.ToSingle(val);
					}
					catch {}
				}
				id = (Int64) 440407611;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						llt.lly = Convert.ToSingle(val);
					}
					catch {}
				}
				id = (Int64) 2114303691;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						llt.vi = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 1527935698;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						llt.ane = Convert.ToInt64(val);
					}
					catch {}
				}
				id = (Int64) 3242473866;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						llt.llz = (bool) val;
					}
					catch {}
				}
				id = (Int64) 2969766029;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						llt.lzd = (bool) val;
					}
					catch {}
				}
				id = (Int64) 3645302305;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						llt.lze = (bool) val;
					}
					catch {}
				}
				id = (Int64) 904667769;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						llt.lzf = (bool) val;
					}
					catch {}
				}
				id = (Int64) 2431819421;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						lmb.lmd = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 518627256;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						// Stored as a char array through __toCharArray, unlike lcr on the next
						// key, which becomes an __IecString.
						lmb.lmh.lmj = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string) val);
					}
					catch {}
				}
				id = (Int64) 2750573338;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						lmb.lmh.lcr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string) val);
					}
					catch {}
				}
				id = (Int64) 2798229494;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						lmb.rg.aha = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string) val);
					}
					catch {}
				}
				id = (Int64) 942122628;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						lmb.rg.ahb = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 3057670479;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						lmb.rg.agl = Convert.ToInt64(val);
					}
					catch {}
				}
				id = (Int64) 4249794590;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						lmb.rg.ahc = Convert.ToInt64(val);
					}
					catch {}
				}
				id = (Int64) 3675475996;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						lmb.rg.ahd = Convert.ToInt64(val);
					}
					catch {}
				}
				id = (Int64) 1500670465;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						lmb.lmk.lmm = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string) val);
					}
					catch {}
				}
				id = (Int64) 637329562;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						lmb.lmk.lcr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string) val);
					}
					catch {}
				}
				id = (Int64) 993465544;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						lmb.lmn = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 743178379;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						lmb.lmo = Convert.ToInt16(val);
					}
					catch {}
				}
				id = (Int64) 533464156;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						kxh.lzh.lzj = (bool) val;
					}
					catch {}
				}
				id = (Int64) 2825429020;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						kxh.lzh.lzk = (bool) val;
					}
					catch {}
				}
				id = (Int64) 2317034552;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						// Only a Lng[] array passes this cast. An array of any other element type
						// throws and is ignored.
						kxh.lzh.lnd.lnf = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Lng[]) val;
					}
					catch {}
				}
				id = (Int64) 179174263;
				if (values.ContainsKey(id))
				{
					try
					{
						val = values[id];
						kxh.lzh.lnd.lnj = Convert.ToInt16(val);
					}
					catch {}
				}
			}
			catch (Exception ex)
			{
				// The values are concatenated into the message, so a null id or value prints as
				// nothing.
				Console.WriteLine("Invalid assignment: id = "+id+", value = "+val);
				Console.WriteLine(ex.StackTrace);
			}
		}

		/// <summary>
		/// Must run before SetValuesGeneric for the lle and izi entries to land. The null checks
		/// keep existing instances, so repeated calls do not replace objects already filled.
		/// </summary>
		public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			object id = null;

			try
			{
				id = (Int64) 2216112;
				if (values.ContainsKey(id))
				{
					if (null == this.lle)
						this.lle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Llf(GlobalContext);
				}
				// Any of the three izi ids is enough. The first one present creates izi, and the
				// later checks find it already set.
				id = (Int64) 2880254039;
				if (values.ContainsKey(id))
				{
					if (null == this.izi)
						this.izi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				id = (Int64) 2496894244;
				if (values.ContainsKey(id))
				{
					if (null == this.izi)
						this.izi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				id = (Int64) 1992176533;
				if (values.ContainsKey(id))
				{
					if (null == this.izi)
						this.izi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.StackTrace);
			}
		}

		/// <summary>
		/// Takes the same values table as SetValuesGeneric. The ids tested here are the ones that
		/// method writes into mfu.mfz.
		/// </summary>
		public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			object id = null;

			try
			{
				id = (Int64) 1472280613;
				if (values.ContainsKey(id))
				{
				}
				id = (Int64) 289743102;
				if (values.ContainsKey(id))
				{
				}
				id = (Int64) 3088583634;
				if (values.ContainsKey(id))
				{
				}
				id = (Int64) 3330929250;
				if (values.ContainsKey(id))
				{
				}
				id = (Int64) 1681731600;
				if (values.ContainsKey(id))
				{
				}
				id = (Int64) 4135565798;
				if (values.ContainsKey(id))
				{
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.StackTrace);
			}
		}
		#endregion		
		#region IGenericAccess Members

		/// <summary>
		/// Stores the code as given, with no range check and no change to jay.
		/// </summary>
		public void SetErrorState(long dwError)
		{
			this.jax = dwError;
		}

		public void SetErrorText(string stError)
		{
			this.jay = stError;
		}

		#endregion
		
		#region overridden methods from base class
		/// <summary>
		/// Both flags are ignored. The method re-runs __init and reports false, so every call
		/// resets this class's parts.
		/// </summary>
		public override bool arm(bool dqc, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);

			bool result = false;
			return result;
		}		
		
		/// <summary>
		/// Maps mbv 0, 1, 2 and 3 to 90, 180, 270 and 360. Any other value leaves Temp5 at 0.
		/// Compared with mds, each of 0 to 3 gives exactly 90 more.
		/// </summary>
		public override short mcz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short result = 0;
			short Temp5 = 0;
			
			if (this.mff.mbv == 0)
			{
				Temp5 = 90;
			}
			else if (this.mff.mbv == 1)
			{
				Temp5 = 180;
			}
			else if (this.mff.mbv == 2)
			{
				Temp5 = 270;
			}
			else if (this.mff.mbv == 3)
			{
				Temp5 = 360;
			}
			else
			{
			}
			
			result = Temp5;
			
			return result;
		}

		/// <summary>
		/// Returns true unconditionally, whatever the element's state.
		/// </summary>
		public override bool mdr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			bool Temp9 = false;
			
			Temp9 = true;
			
			result = Temp9;
			
			return result;
		}

		/// <summary>
		/// Returns false whatever baj is.
		/// </summary>
		public override bool arn(bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			
			return result;
		}

		/// <summary>
		/// Maps mbv 0, 1, 2 and 3 to 0, 90, 180 and 270. An unmatched value also yields 0, so mbv =
		/// 7 and mbv = 0 give the same result here, while mcz returns 0 and 90 for them.
		/// </summary>
		public override short mds(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short result = 0;
			short Temp13 = 0;
			
			if (this.mff.mbv == 0)
			{
				Temp13 = 0;
			}
			else if (this.mff.mbv == 1)
			{
				Temp13 = 90;
			}
			else if (this.mff.mbv == 2)
			{
				Temp13 = 180;
			}
			else if (this.mff.mbv == 3)
			{
				Temp13 = 270;
			}
			else
			{
			}
			
			result = Temp13;
			
			return result;
		}

		/// <summary>
		/// True unless lle is the very object held in Constants2.NullObject. The comparison is by
		/// reference, so an equal but distinct object still counts as different.
		/// </summary>
		public override bool mdb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext) GlobalContext;
			bool result = false;
			bool Temp18 = false;
			
			Temp18 = (!System.Object.ReferenceEquals(this.lle, GC.Visuelembase.Constants2.NullObject));
			
			result = Temp18;
			
			return result;
		}

		/// <summary>
		/// With mfw == 1 the custom mfz.mfp is used. Otherwise the "NeedleMovement" style value is
		/// read with 100 as its default and narrowed from DINT to INT.
		/// </summary>
		public override short mec(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext) GlobalContext;
			short result = 0;
			short Temp21 = 0;
			short Temp20 = 0;
			
			if (this.mfu.mfw == 1)
			{
				Temp20 = this.mfu.mfz.mfp;
			}
			else
			{
				Temp20 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(GC.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter90-Common-NeedleMovement", 100, null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
			}
			Temp21 = Temp20;
			// The cast is to the type Temp21 already has, so the value is unchanged.
			Temp21 = (short) (Temp21);
			
			result = Temp21;
			
			return result;
		}

		/// <summary>
		/// Same selection as mec, but with mfz.mfs and the "LabelOffset" style key, whose default
		/// is 50.
		/// </summary>
		public override short mdy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext) GlobalContext;
			short result = 0;
			short Temp23 = 0;
			short Temp22 = 0;
			
			if (this.mfu.mfw == 1)
			{
				Temp22 = this.mfu.mfz.mfs;
			}
			else
			{
				Temp22 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(GC.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter90-Common-LabelOffset", 50, null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
			}
			Temp23 = Temp22;
			Temp23 = (short) (Temp23);
			
			result = Temp23;
			
			return result;
		}

		/// <summary>
		/// A lto equal to DefaultName forces the "ScaleLength" style value (default 30) even when
		/// mfw is 1. Only when the name differs does mfw == 1 pick mfz.mfr.
		/// </summary>
		public override int mej(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext) GlobalContext;
			int result = 0;
			int Temp26 = 0;
			int Temp25 = 0;
			
			// System.Object.Equals defers to the Equals of the stored string object, so the
			// comparison follows __IecString's notion of equality.
			if (System.Object.Equals(this.ltm.ltv.lto, GC.Visuelemmeter.MeterDefaults.DefaultName))
			{
				Temp25 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(GC.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter90-Common-ScaleLength", 30, null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
			}
			else if (this.mfu.mfw == 1)
			{
				Temp25 = this.mfu.mfz.mfr;
			}
			else
			{
				Temp25 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(GC.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter90-Common-ScaleLength", 30, null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
			}
			Temp26 = Temp25;
			Temp26 = (int) (Temp26);
			
			result = Temp26;
			
			return result;
		}

		/// <summary>
		/// Returns 0.0f for every dx.
		/// </summary>
		public override float mdp(float dx, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			float result = 0.0f;
			
			return result;
		}

		/// <summary>
		/// Returns lle.dgt as a float. lle must have been created by CreateAnimationInstances
		/// first, otherwise reading dgt throws NullReferenceException.
		/// </summary>
		public override float lzp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			float result = 0.0f;
			float Temp28 = 0.0f;
			float Temp27 = 0.0f;
			
			Temp27 = (float)(this.lle.dgt);
			Temp28 = Temp27;
			
			Temp28 = (float) (Temp28);
			
			result = Temp28;
			
			return result;
		}

		/// <summary>
		/// Same selection as mec, but with mfz.mft and the "UnitOffset" style key, whose default is
		/// 50.
		/// </summary>
		public override short mei(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext) GlobalContext;
			short result = 0;
			short Temp31 = 0;
			short Temp30 = 0;
			
			if (this.mfu.mfw == 1)
			{
				Temp30 = this.mfu.mfz.mft;
			}
			else
			{
				Temp30 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(GC.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter90-Common-UnitOffset", 50, null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
			}
			Temp31 = Temp30;
			Temp31 = (short) (Temp31);
			
			result = Temp31;
			
			return result;
		}

		/// <summary>
		/// Three cases: a lto equal to EmptyText yields EmptyText, and DefaultName yields the base
		/// name plus a corner suffix. For example, with the base text S and mbv = 2 the result is S
		/// + "-BottomLeft". Any other lto is returned as is.
		/// </summary>
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString log(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext) GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Temp34 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Temp33 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Temp32 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			
			if (System.Object.Equals(this.ltm.ltv.lto, GC.Visuelemmeter.MeterDefaults.EmptyText))
			{    
				Temp33.__MOVE(GC.Visuelemmeter.MeterDefaults.EmptyText);
			}    
			else if (System.Object.Equals(this.ltm.ltv.lto, GC.Visuelemmeter.MeterDefaults.DefaultName))
			{    
				Temp32.__MOVE(base.log(GlobalContext));
				// The hyphen is appended before the mbv check, so an mbv outside 0..3 leaves the
				// base name ending in "-".
				Temp32.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(Temp32, "-"));
				if (this.mff.mbv == 0)
				{
					Temp32.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(Temp32, "TopRight"));
				}
				else if (this.mff.mbv == 1)
				{
					Temp32.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(Temp32, "TopLeft"));
				}
				else if (this.mff.mbv == 2)
				{
					Temp32.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(Temp32, "BottomLeft"));
				}
				else if (this.mff.mbv == 3)
				{
					Temp32.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(Temp32, "BottomRight"));
				}
				else
				{
				}
				
				Temp33.__MOVE(Temp32);
			}    
			else
			{
				Temp33.__MOVE(this.ltm.ltv.lto);
			}
			Temp34.__MOVE(Temp33);
			
			// Temp34 is a fresh local object, so callers receive a new __IecString instead of a
			// reference to ltm.ltv.lto.
			result = Temp34;
			return result;
		}

		/// <summary>
		/// Same priority as mej: DefaultName forces the "ScaleMovement" style value (default 38).
		/// Otherwise mfw == 1 selects mfz.mfq, and the style value applies when neither holds.
		/// </summary>
		public override short maa(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext) GlobalContext;
			short result = 0;
			short Temp37 = 0;
			short Temp36 = 0;
			
			if (System.Object.Equals(this.ltm.ltv.lto, GC.Visuelemmeter.MeterDefaults.DefaultName))
			{
				Temp36 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(GC.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter90-Common-ScaleMovement", 38, null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
			}
			else if (this.mfu.mfw == 1)
			{
				Temp36 = this.mfu.mfz.mfq;
			}
			else
			{
				Temp36 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(GC.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter90-Common-ScaleMovement", 38, null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
			}
			Temp37 = Temp36;
			Temp37 = (short) (Temp37);
			
			result = Temp37;
			
			return result;
		}

		/// <summary>
		/// Does nothing in this class.
		/// </summary>
		public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Keeps only the low 32 bits of mfh, as an unsigned value in a long. For example, mfh = -1
		/// gives 4294967295, and mfh = 0x100000005 gives 5.
		/// </summary>
		public override long mda(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long result = (long) 0;
			long Temp39 = (long) 0;
			
			// The uint mask widens to a long holding 0x00000000FFFFFFFF, so the AND clears the
			// upper 32 bits and the sign bit.
			Temp39 = ((this.mff.mfh & (uint) (long) 4294967295));
			
			// Applying the same mask again leaves the value unchanged.
			result = ((Temp39 & (uint) (long) 4294967295));
			return result;
		}

		public override short mea(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short result = 0;
			short Temp41 = 0;
			
			Temp41 = this.mff.axh;
			
			result = Temp41;
			
			return result;
		}

		public override bool meb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			bool Temp43 = false;
			
			Temp43 = this.mff.mfn;
			
			result = Temp43;
			
			return result;
		}

		/// <summary>
		/// For DefaultName, or when mfw is not 1, the result is the smaller side of a shape divided
		/// by the "OriginOffsetFactor" style value (default 20). For example, uc = 200, ud = 150
		/// and factor 20 give 150 / 20 = 7 by integer division. A factor of 0 throws
		/// DivideByZeroException, which nothing here catches.
		/// </summary>
		public override short lzq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext) GlobalContext;
			short result = 0;
			short Temp49 = 0;
			short Temp47 = 0;
			short Temp46 = 0;
			
			if (System.Object.Equals(this.ltm.ltv.lto, GC.Visuelemmeter.MeterDefaults.DefaultName))
			{
				Temp46 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(GC.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter90-Common-OriginOffsetFactor", 20, null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
				// axi 8 or 10 takes the size from amg, which SetValuesGeneric can set; every other
				// axi uses amh.
				if ((this.axi == 8) || (this.axi == 10))
				{
					Temp47 = (short)(Math.Min(this.amg.uc, this.amg.ud) / Temp46);
				}
				else
				{
					Temp47 = (short)(Math.Min(this.amh.uc, this.amh.ud) / Temp46);
				}
			}
			else if (this.mfu.mfw == 1)
			{
				// Only reached when lto is not DefaultName and mfw is 1. The custom mfz.ua is then
				// used unchanged.
				Temp47 = this.mfu.mfz.ua;
			}
			else
			{
				Temp46 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(GC.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter90-Common-OriginOffsetFactor", 20, null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
				if ((this.axi == 8) || (this.axi == 10))
				{
					Temp47 = (short)(Math.Min(this.amg.uc, this.amg.ud) / Temp46);
				}
				else
				{
					Temp47 = (short)(Math.Min(this.amh.uc, this.amh.ud) / Temp46);
				}
			}
			Temp49 = Temp47;
			// The cast is to the type Temp49 already has, so the value passes through unchanged.
			Temp49 = (short) (Temp49);
			
			result = Temp49;
			
			return result;
		}

		#endregion
	}
}
#pragma warning restore 1591
