/*
 * Sorting for an alarm table: each comparer class takes two alarm objects and returns one of the
 * AlarmSortConstants values Less, Equal or Greater. Noh holds an element, a visualisation, an
 * element-call object and an Nhh block, and its nol method asks the element call for one column's
 * text of an alarm. Nog orders by a long key from nos, and the timestamp subclasses override only
 * that key. The text, numeric-text and state comparers check their own key first and pass ties
 * down to Nog's key comparison. Fields start null, so Initialize must run before any comparison;
 * Now, Nqk, Nrh and Nyy are small value holders used beside the comparers.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
	
	/// <summary>
	/// Base of the comparers: keeps the four references handed to Initialize and uses them in nol,
	/// where the Nhh instance carries both the request and the answer of the element call.
	/// </summary>
	public class Noh {
		public IVisualElementIEC noi;
		public IVisualisationIEC amm;
		public IComplexElementCall noj;
		public Nhh nok;
		/// <summary>
		/// arm runs the virtual __init, which nulls all four fields, so nol throws a
		/// NullReferenceException on this.nok until Initialize has filled them.
		/// </summary>
		public Noh(IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			this.noi = null;
			this.amm = null;
			this.noj = null;
			this.nok = null;
		}
		/// <summary>
		/// The copy gets the same four references as the source, not new objects, so copy and
		/// source share one Nhh and a nol call through either changes what the other sees in it.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			Noh __result = new Noh(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Noh __castobj = (Noh)obj;
			this.noi = __castobj.noi;
			this.amm = __castobj.amm;
			this.noj = __castobj.noj;
			this.nok = __castobj.nok;
		}
		/// <summary>
		/// Both flags are ignored; the call only resets fields through the virtual __init, so the
		/// most derived override runs, and the result is always false.
		/// </summary>
		public virtual bool arm(
					bool cbr, 
					bool baj, 
					IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = (bool)false;
			return result;
		}
		/// <summary>
		/// Stores the arguments as given, with no null checks; everything nol needs comes from
		/// here.
		/// </summary>
		public virtual void Initialize(
					IVisualElementIEC exa, 
					IVisualisationIEC adv, 
					IComplexElementCall nom, 
					Nhh myp, 
					IGlobalContext GlobalContext) {
			this.noi = exa;
			this.amm = adv;
			this.noj = nom;
			this.nok = myp;
		}
		public virtual void alb(IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// Returns the text of column gge for alarm nhl, or null when gge equals Lzk.nip.
		/// </summary>
		public virtual char[] nol(short gge, IAlarmMetaObjectStub3 nhl, IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			char[] result = null;
			// Written before the check, so nok.nhk changes even when the method returns null.
			this.nok.nhk = gge;
			if (gge != __globalContextCasted.Visuelemsalarm.Lzk.nip) {
				this.nok.nhl = nhl;
				this.nok.hvt = __globalContextCasted.Visuelemsalarm.Lzk.nik;
				// Cleared before the call, so a call that leaves vh unset yields null instead of
				// the text from a previous alarm.
				this.nok.vh = null;
				// nok goes in as the parameter object; the call is expected to read nhk, nhl and
				// hvt from it and leave its answer in vh.
				this.noj.ElementCall(
					this.noi, 
					this.amm, 
					(object)(this.nok), 
					GlobalContext);
				result = this.nok.vh;
			}
			return result;
		}
	}

	/// <summary>
	/// Compares alarms by a long key from nos. The base nos returns 0, so a plain Nog reports every
	/// pair as Equal; subclasses override nos or noo to give it a real key.
	/// </summary>
	public class Nog : Noh, Non {
		/// <summary>
		/// The Noh constructor has already run arm through virtual dispatch, and this call runs it
		/// again, so __init runs once per constructor level: twice for a Nog, three times for a
		/// Nof.
		/// </summary>
		public Nog(IGlobalContext GlobalContext) : 
				base(GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}
		public override void __init(IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
		}
		public override object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			Nog __result = new Nog(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}
		/// <summary>
		/// Copies only the inherited references; a Nog adds no fields of its own.
		/// </summary>
		public override void __MOVE(object obj, IGlobalContext GlobalContext) {
			Nog __castobj = (Nog)obj;
			this.noi = __castobj.noi;
			this.amm = __castobj.amm;
			this.noj = __castobj.noj;
			this.nok = __castobj.nok;
		}
		public override bool arm(
					bool cbr, 
					bool baj, 
					IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = (bool)false;
			return result;
		}
		public override void alb(IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// Default key: 0 for every alarm, which makes Nog.noo return Equal.
		/// </summary>
		public virtual long nos(IAlarmMetaObjectStub3 nov, IGlobalContext GlobalContext) {
			long result = 0;
			return result;
		}
		/// <summary>
		/// Fetches the key of nop and then of noq and maps their order to a sort constant. For keys
		/// 100 and 250 the result is Less, for 250 and 100 it is Greater, and for equal keys it is
		/// Equal.
		/// </summary>
		public virtual short noo(IAlarmMetaObjectStub3 nop, IAlarmMetaObjectStub3 noq, IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			short result = 0;
			long firstTime = 0;
			long secondTime = 0;
			firstTime = this.nos(nop, GlobalContext);
			secondTime = this.nos(noq, GlobalContext);
			if (firstTime == secondTime) {
				result = __globalContextCasted.Visuelemsalarm.AlarmSortConstants.Equal;
			} else {
				if (firstTime > secondTime) {
					result = __globalContextCasted.Visuelemsalarm.AlarmSortConstants.Greater;
				} else {
					result = __globalContextCasted.Visuelemsalarm.AlarmSortConstants.Less;
				}
			}
			return result;
		}
	}

	/// <summary>
	/// Orders by the text of column npk, with Nog's key as tie-breaker. Nof does not override nos,
	/// so that tie-breaker always returns Equal.
	/// </summary>
	public class Nof : Nog, Non {
		/// <summary>
		/// Column number passed to nol. Only __init and __MOVE assign it here, so it stays 0 unless
		/// it is set on the public field.
		/// </summary>
		public short npk;
		public Nof(IGlobalContext GlobalContext) : 
				base(GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}
		public override void __init(IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			this.npk = 0;
		}
		public override object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			Nof __result = new Nof(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}
		/// <summary>
		/// Also copies npk, the one field Nof adds to the inherited state.
		/// </summary>
		public override  void __MOVE(object obj, IGlobalContext GlobalContext) {
			Nof __castobj = (Nof)obj;
			this.noi = __castobj.noi;
			this.amm = __castobj.amm;
			this.noj = __castobj.noj;
			this.nok = __castobj.nok;
			this.npk = __castobj.npk;
		}
		public override bool arm(
					bool cbr, 
					bool baj, 
					IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = (bool)false;
			return result;
		}
		public override void alb(IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// Each text is copied into a 255-character IEC string before the second nol call refills
		/// the shared nok. CompareStrings' result is returned cast to short, so the tie check below
		/// works only if it uses the same values as AlarmSortConstants.Equal.
		/// </summary>
		public override short noo(IAlarmMetaObjectStub3 nop, IAlarmMetaObjectStub3 noq, IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			short result = 0;
			__IecString text = null;
			var firstText = new __IecString(255);
			var secondText = new __IecString(255);
			text = new __IecString(this.nol(this.npk, nop, GlobalContext));
			firstText.__MOVE(text);
			text = new __IecString(this.nol(this.npk, noq, GlobalContext));
			secondText.__MOVE(text);
			result = (short)(__globalContextCasted.Stringutils.CompareStrings(firstText.value, secondText.value, GlobalContext));
			// A tie in the text falls through to Nog.noo, which for Nof compares 0 with 0 and
			// gives Equal.
			if (result == __globalContextCasted.Visuelemsalarm.AlarmSortConstants.Equal) {
				result = base.noo(nop, noq, GlobalContext);
			}
			return result;
		}
	}

	/// <summary>
	/// Holds sixteen short values fixed in the constructor: 10 and 2000, then 0 to 10 in order,
	/// then -1, 0 and 1. Unlike the comparers it has no arm, copy or move methods.
	/// </summary>
	public class Now {
		public short nox;
		public short noy;
		public short hxb;
		public short noz;
		public short hwy;
		public short npa;
		public short npb;
		public short npc;
		public short npd;
		public short npe;
		public short npf;
		public short npg;
		public short hwz;
		public short nph;
		public short npi;
		public short npj;
		public Now(IGlobalContext GlobalContext) {
			this.nox = 10;
			this.noy = 2000;
			this.hxb = 0;
			this.noz = 1;
			this.hwy = 2;
			this.npa = 3;
			this.npb = 4;
			this.npc = 5;
			this.npd = 6;
			this.npe = 7;
			this.npf = 8;
			this.npg = 9;
			this.hwz = 10;
			this.nph = -1;
			this.npi = 0;
			this.npj = 1;
		}
		/// <summary>
		/// Only casts the context; no field is reset, so the values come only from construction.
		/// </summary>
		public void __Init(IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
		}
	}

	/// <summary>
	/// Orders alarms by GetTimestampLast through the inherited Nog.noo, since only nos is
	/// overridden.
	/// </summary>
	public class Nps : Nog {
		public Nps(IGlobalContext GlobalContext) : 
				base(GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}
		public override void __init(IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
		}
		public override object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			Nps __result = new Nps(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}
		public override  void __MOVE(object obj, IGlobalContext GlobalContext) {
			Nps __castobj = (Nps)obj;
			this.noi = __castobj.noi;
			this.amm = __castobj.amm;
			this.noj = __castobj.noj;
			this.nok = __castobj.nok;
		}
		public override bool arm(
					bool cbr, 
					bool baj, 
					IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = (bool)false;
			return result;
		}
		/// <summary>
		/// The timestamp is widened to long, the key type Nog.noo compares.
		/// </summary>
		public override long nos(IAlarmMetaObjectStub3 nov, IGlobalContext GlobalContext) {
			long result = 0;
			result = (long)(nov.GetTimestampLast(GlobalContext));
			return result;
		}
		public override void alb(IGlobalContext GlobalContext) {
		}
	}

	/// <summary>
	/// Same scheme as Nps, but the key is GetTimestampActive.
	/// </summary>
	public class Npv : Nog {
		public Npv(IGlobalContext GlobalContext) : 
				base(GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}
		public override void __init(IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
		}
		public override object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			Npv __result = new Npv(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}
		public override  void __MOVE(object obj, IGlobalContext GlobalContext) {
			Npv __castobj = (Npv)obj;
			this.noi = __castobj.noi;
			this.amm = __castobj.amm;
			this.noj = __castobj.noj;
			this.nok = __castobj.nok;
		}
		public override bool arm(
					bool cbr, 
					bool baj, 
					IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = (bool)false;
			return result;
		}
		/// <summary>
		/// Ordering follows the numeric value of the active timestamp, smaller first.
		/// </summary>
		public override long nos(IAlarmMetaObjectStub3 nov, IGlobalContext GlobalContext) {
			long result = 0;
			result = (long)(nov.GetTimestampActive(GlobalContext));
			return result;
		}
		public override void alb(IGlobalContext GlobalContext) {
		}
	}

	/// <summary>
	/// Same scheme as Nps, but the key is GetTimestampInactive.
	/// </summary>
	public class Npx : Nog {
		public Npx(IGlobalContext GlobalContext) : 
				base(GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}
		public override void __init(IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
		}
		public override object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			Npx __result = new Npx(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}
		public override  void __MOVE(object obj, IGlobalContext GlobalContext) {
			Npx __castobj = (Npx)obj;
			this.noi = __castobj.noi;
			this.amm = __castobj.amm;
			this.noj = __castobj.noj;
			this.nok = __castobj.nok;
		}
		public override bool arm(
					bool cbr, 
					bool baj, 
					IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = (bool)false;
			return result;
		}
		/// <summary>
		/// Ordering follows the numeric value of the inactive timestamp, smaller first.
		/// </summary>
		public override long nos(IAlarmMetaObjectStub3 nov, IGlobalContext GlobalContext) {
			long result = 0;
			result = (long)(nov.GetTimestampInactive(GlobalContext));
			return result;
		}
		public override void alb(IGlobalContext GlobalContext) {
		}
	}

	/// <summary>
	/// Same scheme as Nps, but the key is GetTimestampAcknowledge.
	/// </summary>
	public class Npz : Nog {
		public Npz(IGlobalContext GlobalContext) : 
				base(GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}
		public override void __init(IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
		}
		public override object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			Npz __result = new Npz(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}
		public override  void __MOVE(object obj, IGlobalContext GlobalContext) {
			Npz __castobj = (Npz)obj;
			this.noi = __castobj.noi;
			this.amm = __castobj.amm;
			this.noj = __castobj.noj;
			this.nok = __castobj.nok;
		}
		public override bool arm(
					bool cbr, 
					bool baj, 
					IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = (bool)false;
			return result;
		}
		/// <summary>
		/// Ordering follows the numeric value of the acknowledge timestamp, smaller first.
		/// </summary>
		public override long nos(IAlarmMetaObjectStub3 nov, IGlobalContext GlobalContext) {
			long result = 0;
			result = (long)(nov.GetTimestampAcknowledge(GlobalContext));
			return result;
		}
		public override void alb(IGlobalContext GlobalContext) {
		}
	}

	/// <summary>
	/// Orders by the number written in column Lzk.nis, compared as a value rather than as text.
	/// Ties go to Nog.noo, which Nqb leaves at key 0, so ties end as Equal.
	/// </summary>
	public class Nqb : Nog, Non {
		public Nqb(IGlobalContext GlobalContext) : 
				base(GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}
		public override void __init(IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
		}
		public override object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			Nqb __result = new Nqb(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}
		public override  void __MOVE(object obj, IGlobalContext GlobalContext) {
			Nqb __castobj = (Nqb)obj;
			this.noi = __castobj.noi;
			this.amm = __castobj.amm;
			this.noj = __castobj.noj;
			this.nok = __castobj.nok;
		}
		public override bool arm(
					bool cbr, 
					bool baj, 
					IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = (bool)false;
			return result;
		}
		public override void alb(IGlobalContext GlobalContext) {
		}
		public override short noo(IAlarmMetaObjectStub3 nop, IAlarmMetaObjectStub3 noq, IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			short result = 0;
			__IecString text = null;
			// The capacity of 3 characters fits the longest byte value, 255.
			var firstText = new __IecString(3);
			var secondText = new __IecString(3);
			var firstValue = default(short);
			var secondValue = default(short);
			text = new __IecString(this.nol(__globalContextCasted.Visuelemsalarm.Lzk.nis, nop, GlobalContext));
			firstText.__MOVE(text);
			text = new __IecString(this.nol(__globalContextCasted.Visuelemsalarm.Lzk.nis, noq, GlobalContext));
			secondText.__MOVE(text);
			// Masking with 255 keeps the value in 0 to 255 inside a short, so the comparison is
			// unsigned. For texts "9" and "10" it compares 9 with 10 and returns Less.
			firstValue = (short)(__ConversionFunctions.STRING_TO_BYTE(firstText) & 255);
			secondValue = (short)(__ConversionFunctions.STRING_TO_BYTE(secondText) & 255);
			if (firstValue < secondValue) {
				result = __globalContextCasted.Visuelemsalarm.AlarmSortConstants.Less;
			} else {
				if (firstValue > secondValue) {
					result = __globalContextCasted.Visuelemsalarm.AlarmSortConstants.Greater;
				} else {
					result = base.noo(nop, noq, GlobalContext);
				}
			}
			return result;
		}
	}

	/// <summary>
	/// Orders by the text of column Lzk.nit with the same tie fallback as Nof, but it uses the
	/// column from Lzk instead of a field.
	/// </summary>
	public class Nqf : Nog, Non {
		public Nqf(IGlobalContext GlobalContext) : 
				base(GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}
		public override void __init(IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
		}
		public override object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			Nqf __result = new Nqf(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}
		public override  void __MOVE(object obj, IGlobalContext GlobalContext) {
			Nqf __castobj = (Nqf)obj;
			this.noi = __castobj.noi;
			this.amm = __castobj.amm;
			this.noj = __castobj.noj;
			this.nok = __castobj.nok;
		}
		public override bool arm(
					bool cbr, 
					bool baj, 
					IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = (bool)false;
			return result;
		}
		public override void alb(IGlobalContext GlobalContext) {
		}
		public override short noo(IAlarmMetaObjectStub3 nop, IAlarmMetaObjectStub3 noq, IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			short result = 0;
			__IecString text = null;
			// These use the parameterless IEC string constructor, not the explicit 255-character
			// capacity that Nof uses.
			var firstText = new __IecString();
			var secondText = new __IecString();
			text = new __IecString(this.nol(__globalContextCasted.Visuelemsalarm.Lzk.nit, nop, GlobalContext));
			firstText.__MOVE(text);
			text = new __IecString(this.nol(__globalContextCasted.Visuelemsalarm.Lzk.nit, noq, GlobalContext));
			secondText.__MOVE(text);
			// The compare result is returned as is unless it equals Equal, in which case Nog.noo
			// breaks the tie and, at key 0, keeps it Equal.
			result = (short)(__globalContextCasted.Stringutils.CompareStrings(firstText.value, secondText.value, GlobalContext));
			if (result == __globalContextCasted.Visuelemsalarm.AlarmSortConstants.Equal) {
				result = base.noo(nop, noq, GlobalContext);
			}
			return result;
		}
	}

	/// <summary>
	/// Orders by the numeric alarm state from GetState, then by Nog's key for equal states.
	/// </summary>
	public class Nqh : Nog, Non {
		public Nqh(IGlobalContext GlobalContext) : 
				base(GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}
		public override void __init(IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
		}
		public override object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			Nqh __result = new Nqh(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}
		public override  void __MOVE(object obj, IGlobalContext GlobalContext) {
			Nqh __castobj = (Nqh)obj;
			this.noi = __castobj.noi;
			this.amm = __castobj.amm;
			this.noj = __castobj.noj;
			this.nok = __castobj.nok;
		}
		public override bool arm(
					bool cbr, 
					bool baj, 
					IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = (bool)false;
			return result;
		}
		public override void alb(IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// For states 1 and 3 the result is Less, for 3 and 1 it is Greater. For equal states
		/// Nog.noo compares 0 with 0 and returns Equal.
		/// </summary>
		public override short noo(IAlarmMetaObjectStub3 nop, IAlarmMetaObjectStub3 noq, IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			short result = 0;
			short firstState = default(short);
			short secondState = default(short);
			firstState = (short)(nop.GetState(GlobalContext));
			secondState = (short)(noq.GetState(GlobalContext));
			if (firstState == secondState) {
				result = base.noo(nop, noq, GlobalContext);
			} else {
				if (firstState > secondState) {
					result = __globalContextCasted.Visuelemsalarm.AlarmSortConstants.Greater;
				} else {
					result = __globalContextCasted.Visuelemsalarm.AlarmSortConstants.Less;
				}
			}
			return result;
		}
	}

	/// <summary>
	/// Holds an int nqm and a long array nqn. Its hook methods do nothing, and hzc and
	/// SetClientData always return false.
	/// </summary>
	public class Nqk {
		public int nqm;
		public long[] nqn;
		public Nqk(IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}
		/// <summary>
		/// nqm restarts at 0 and nqn is rebuilt by __ArrayCopy.__CREATE_17 from a one-entry
		/// dimensions list holding 1, so every __init replaces the array.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			this.nqm = 0;
			int[] dimensions = new int[1];
			dimensions[0] = 1;
			this.nqn = __ArrayCopy.__CREATE_17(dimensions, GlobalContext);
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			Nqk __result = new Nqk(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}
		/// <summary>
		/// nqn is copied as a reference, so a deep copy shares its array with the source.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Nqk __castobj = (Nqk)obj;
			this.nqm = __castobj.nqm;
			this.nqn = __castobj.nqn;
		}
		public virtual bool arm(
					bool cbr, 
					bool baj, 
					IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = (bool)false;
			return result;
		}
		public virtual void Initialize(IGlobalContext GlobalContext) {
		}
		public virtual bool hzc(bool baj, IGlobalContext GlobalContext) {
			bool result = false;
			return result;
		}
		public virtual void alb(IGlobalContext GlobalContext) {
		}
		public virtual bool SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, IGlobalContext GlobalContext) {
			bool result = false;
			return result;
		}
	}

	/// <summary>
	/// Holds two 255-character IEC strings that start as "__All" and two shorts that start at 0 and
	/// 255.
	/// </summary>
	public class Nrh {
		public __IecString nri;
		public short nrj;
		public short nrk;
		public __IecString nrl;
		public Nrh(IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			this.nri = new __IecString(255, "__All");
			this.nrj = (short)0;
			this.nrk = (short)255;
			this.nrl = new __IecString(255, "__All");
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __globalContextCasted = ((__GlobalContext)(GlobalContext));
			Nrh __result = new Nrh(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}
		/// <summary>
		/// The strings move through their own __MOVE instead of being reassigned, so this instance
		/// keeps the string objects its __init created; a deep copy therefore shares no strings
		/// with its source.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Nrh __castobj = (Nrh)obj;
			this.@nri.__MOVE(__castobj.@nri);
			this.@nrj = __castobj.@nrj;
			this.@nrk = __castobj.@nrk;
			this.@nrl.__MOVE(__castobj.@nrl);
		}
		public virtual bool arm(
					bool cbr, 
					bool baj, 
					IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = (bool)false;
			return result;
		}
	}
	/// <summary>
	/// Four short constants, 0 to 3; being const, their values are compiled into the code that uses
	/// them.
	/// </summary>
	public class Nyy {
		public const short Nyz = 0;
		public const short Nza = 1;
		public const short Nzb = 2;
		public const short Nzc = 3;
	}
}
