/*
 * Implements a table-style visual element that keeps its settings in four sub-objects (gqu, ejm,
 * ens, grl) plus gcv, and answers the base class's queries by reading their fields or forwarding
 * to them. Construction calls Activate, which runs __init to create fresh sub-objects.
 * SetValuesGeneric then fills their fields from a Hashtable keyed by boxed Int64 ids, and
 * CreateMultipleUsageInstances replaces cim when any of its style keys appear, so it has to run
 * before SetValuesGeneric for those style values to stay. Row-level calls use a row number erl to
 * index ejm.ejn and forward to that Afc entry. After their base versions, gjk and gir paint a
 * numbered strip to the left of row 0's cells and frames around the cells of selected rows, using
 * the line count that grn derives from the element height and gqu.enp.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	#region Usings
	using System;
	using System.Text;
	using System.Collections;
	
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	#endregion
	
	/// <summary>
	/// Members used here but not declared here, such as Data, Bounds, Position, cim, ebn, gco and
	/// enm, come from Abr or its bases; this class adds gcv, gqu, ejm, ens, grl and the two error
	/// fields.
	/// </summary>
	public class Abq : Abr, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
	{
		#region Variable declaration
		
		/// <summary>
		/// Set only through SetValuesGeneric and returned by glo; __init resets it to null, and
		/// __MOVE shares the source's reference instead of copying it.
		/// </summary>
		public PELTELOR.ElreVia.VisuGenerated.IComplexElementCall gcv;
		/// <summary>
		/// enn and eno are the flags that fzl and fzs return, enp is the per-line step that grn
		/// divides by and gfi passes to grd, and enq and enr are returned by fzp and fzr.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afa gqu;
		/// <summary>
		/// ejn is the per-row array that every erl-indexed method goes through, and ejo is what fzn
		/// returns; an erl outside ejn's bounds, negative ones included, throws
		/// IndexOutOfRangeException.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afb ejm;
		/// <summary>
		/// dwv is returned masked by gfg, dwx is returned by gmr, and fwf and fwg are filled by
		/// SetValuesGeneric; fvt and fvx receive the strings passed to gje.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Abm ens;
		/// <summary>
		/// Receives the four strings fxg to fxj from SetValuesGeneric; gkj, gmn, gki, glw, gms and
		/// gjf forward to its methods.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Abo grl;
		/// <summary>
		/// Starts at 0 and is written only by SetErrorState.
		/// </summary>
		protected System.Int64 cjz=0;
		/// <summary>
		/// Holds "???" until SetErrorText stores another text.
		/// </summary>
		protected System.String cka="???";
		
		#endregion
		
		#region Constructors
		/// <summary>
		/// Activate runs __init here, so a new instance already has its own gqu, ejm, ens and grl,
		/// with gcv null.
		/// </summary>
		public Abq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			// The cast requires GlobalContext to be a __GlobalContext; any other IGlobalContext
			// throws InvalidCastException here.
			__GlobalContext myIecSfcGlobalContext = ((__GlobalContext) (GlobalContext));
			this.Activate(false,false,(GlobalContext));
		}
		
		/// <summary>
		/// Runs the base initialisation first and then replaces every sub-object. Any values that
		/// SetValuesGeneric stored into gqu, ejm, ens, grl or gcv are discarded whenever this runs
		/// again, for example through a second Activate.
		/// </summary>
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext myIecSfcGlobalContext = ((__GlobalContext) (GlobalContext));
			this.gcv = null;
			this.gqu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afa(GlobalContext);
			this.ejm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afb(GlobalContext);
			this.ens = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Abm(GlobalContext);
			this.grl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Abo(GlobalContext);
		}
		
		/// <summary>
		/// The constructor gives the copy its own sub-objects, and __MOVE then overwrites them with
		/// __getDeepCopy results taken from this instance.
		/// </summary>
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext myIecSfcGlobalContext = ((__GlobalContext) (GlobalContext));
			Abq copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Abq(GlobalContext);
			copy.__MOVE(this,(GlobalContext));
			return copy;
		}
		
		/// <summary>
		/// obj must be an Abq, or the first cast throws InvalidCastException. Fields assigned
		/// directly end up referring to the same objects as the source or holding equal values.
		/// Fields passed through __getDeepCopy receive new objects. gcp and gej are handed to
		/// __ArrayCopy.__MOVE together with this instance's existing arrays instead of being
		/// reassigned.
		/// </summary>
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Abq myINSTANCE = ((Abq) (obj));
			this.Data = myINSTANCE.Data;
			this.StaticStateSet = myINSTANCE.StaticStateSet;
			this.IsEnabled = myINSTANCE.IsEnabled;
			this.LineWidth = myINSTANCE.LineWidth;
			this.Visualisation = myINSTANCE.Visualisation;
			this.LastIndex = myINSTANCE.LastIndex;
			this.Owner = myINSTANCE.Owner;
			// Every field copied through __getDeepCopy must be non-null in the source, or this
			// line and the similar ones below throw NullReferenceException.
			this.Position = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) (myINSTANCE.Position.__getDeepCopy(GlobalContext)));
			this.Bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) (myINSTANCE.Bounds.__getDeepCopy(GlobalContext)));
			this.ehh = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableElementCallParam) (myINSTANCE.ehh.__getDeepCopy(GlobalContext)));
			this.fys = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Abx) (myINSTANCE.fys.__getDeepCopy(GlobalContext)));
			this.ebn = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Acu) (myINSTANCE.ebn.__getDeepCopy(GlobalContext)));
			this.gco = myINSTANCE.gco;
			this.dzj = myINSTANCE.dzj;
			this.eas = myINSTANCE.eas;
			__Predefined.__ArrayCopy.__MOVE(myINSTANCE.gcp,this.gcp,GlobalContext);
			this.gcq = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Acw) (myINSTANCE.gcq.__getDeepCopy(GlobalContext)));
			this.gdv = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adb) (myINSTANCE.gdv.__getDeepCopy(GlobalContext)));
			this.gdw = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adc) (myINSTANCE.gdw.__getDeepCopy(GlobalContext)));
			this.gdx = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Add) (myINSTANCE.gdx.__getDeepCopy(GlobalContext)));
			this.gdy = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Ade) (myINSTANCE.gdy.__getDeepCopy(GlobalContext)));
			this.gdz = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adf) (myINSTANCE.gdz.__getDeepCopy(GlobalContext)));
			this.gec = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adg) (myINSTANCE.gec.__getDeepCopy(GlobalContext)));
			this.ged = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adh) (myINSTANCE.ged.__getDeepCopy(GlobalContext)));
			this.gee = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adi) (myINSTANCE.gee.__getDeepCopy(GlobalContext)));
			this.eid = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adj) (myINSTANCE.eid.__getDeepCopy(GlobalContext)));
			this.ehz = myINSTANCE.ehz;
			this.ehg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) (myINSTANCE.ehg.__getDeepCopy(GlobalContext)));
			this.gei = myINSTANCE.gei;
			__Predefined.__ArrayCopy.__MOVE(myINSTANCE.gej,this.gej,GlobalContext);
			this.gek = myINSTANCE.gek;
			this.gex = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adk) (myINSTANCE.gex.__getDeepCopy(GlobalContext)));
			this.enm = myINSTANCE.enm;
			// cim is shared with the source, so later writes to cim.Style, cim.Size or cim.Font
			// through either instance affect both, until CreateMultipleUsageInstances gives one of
			// them a new TextStyle.
			this.cim = myINSTANCE.cim;
			// gcv is shared, while the four sub-objects below are deep-copied, so the copy's gqu,
			// ejm, ens and grl can change without touching the source.
			this.gcv = myINSTANCE.gcv;
			this.gqu = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afa) (myINSTANCE.gqu.__getDeepCopy(GlobalContext)));
			this.ejm = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afb) (myINSTANCE.ejm.__getDeepCopy(GlobalContext)));
			this.ens = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Abm) (myINSTANCE.ens.__getDeepCopy(GlobalContext)));
			this.grl = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Abo) (myINSTANCE.grl.__getDeepCopy(GlobalContext)));
		}
		#endregion
		
		#region Public Methods
		/// <summary>
		/// Every key is a boxed Int64, so callers must insert their keys as long values; an entry
		/// stored under an Int32 with the same number is not found, because a boxed Int32 never
		/// equals a boxed Int64. A field whose key is absent keeps its current value.
		/// </summary>
		public virtual void SetValuesGeneric(System.Collections.Hashtable values)
		{
			object key = null;
			object value = null;
			try
			{
				// key and value always hold the id and value being tried, and the catch reports
				// them if a step fails.
				key = 3096880908L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					// The value is cast rather than converted, so it must be an
					// IComplexElementCall or null.
					this.gcv = ((PELTELOR.ElreVia.VisuGenerated.IComplexElementCall) (value));
				}
				key = 3058407015L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					// Boolean entries use an unboxing cast, so a boxed 1 or the string "true"
					// throws InvalidCastException and stops the assignments that follow.
					this.gqu.enn = ((System.Boolean) (value));
				}
				key = 494008290L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.gqu.eno = ((System.Boolean) (value));
				}
				key = 3328509306L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					// Convert.ToInt16 accepts any IConvertible, so a boxed long 40 or the string
					// "40" both give 40, but a value outside -32768..32767, such as 40000, throws
					// OverflowException.
					this.gqu.enp = ((System.Int16) (Convert.ToInt16(value)));
				}
				key = 2550283346L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.gqu.enq = ((System.Int16) (Convert.ToInt16(value)));
				}
				key = 625533503L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.gqu.enr = ((System.Int16) (Convert.ToInt16(value)));
				}
				key = 2702530833L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					// The array is stored by reference, so later changes the caller makes to its
					// elements are visible through ejn, and its length sets the valid range for
					// every erl.
					this.ejm.ejn = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afc[]) (value));
				}
				key = 1217457711L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.ejm.ejo = ((System.Int16) (Convert.ToInt16(value)));
				}
				key = 1176519758L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					// dwv is an Int64, but gfg returns only its low 32 bits.
					this.ens.dwv = ((System.Int64) (Convert.ToInt64(value)));
				}
				key = 113939054L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.ens.dwx = ((System.Boolean) (value));
				}
				key = 1793206500L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.ens.fwf = ((System.String) (value));
					// ea is assigned only when one of the ens or grl string keys is present, so a
					// table without those keys leaves ea as it was.
					this.ens.ea = this;
				}
				key = 1516877715L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.ens.fwg = ((System.String) (value));
					this.ens.ea = this;
				}
				key = 428520879L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.grl.fxg = ((System.String) (value));
					this.grl.ea = this;
				}
				key = 2607059081L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.grl.fxh = ((System.String) (value));
					this.grl.ea = this;
				}
				key = 3266827225L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.grl.fxi = ((System.String) (value));
					this.grl.ea = this;
				}
				key = 3894972949L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.grl.fxj = ((System.String) (value));
					this.grl.ea = this;
				}
				key = 1521930926L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					// A new __IecString wraps the value each time; a value that is not a string
					// throws InvalidCastException at the cast.
					this.gex.gey = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)(value));
				}
				key = 4057817052L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.gex.gez = ((System.Int16) (Convert.ToInt16(value)));
				}
				key = 1975773446L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.gex.gfa = ((System.Int16) (Convert.ToInt16(value)));
				}
				key = 1663851261L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.gex.gfb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)(value));
				}
				key = 1890135627L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					// enm sets how many rows gir visits: rows 0 to enm-1.
					this.enm = ((System.Int16) (Convert.ToInt16(value)));
				}
				key = 2340015797L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					// cim must already exist here. If CreateMultipleUsageInstances runs after this
					// method with the same table, it replaces cim with a new TextStyle, and the
					// cim values written here are lost.
					this.cim.Style = ((System.Int16) (Convert.ToInt16(value)));
				}
				key = 2565699834L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.cim.Size = ((System.Int16) (Convert.ToInt16(value)));
				}
				key = 1603690730L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.cim.Font.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)(value));
				}
				key = 4253639993L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.cim.Font.Height = ((System.Int16) (Convert.ToInt16(value)));
				}
				key = 2729990903L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.cim.Font.Style = ((System.Int64) (Convert.ToInt64(value)));
				}
				key = 1213979116L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.cim.Font.Weight = ((System.Int64) (Convert.ToInt64(value)));
				}
				key = 3488306084L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.cim.Font.Color = ((System.Int64) (Convert.ToInt64(value)));
				}
				key = 1649127785L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					// Position is written field by field, so the object itself is kept and only
					// the keys that are present change.
					this.Position.X = ((System.Int16) (Convert.ToInt16(value)));
				}
				key = 357335551L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.Position.Y = ((System.Int16) (Convert.ToInt16(value)));
				}
				key = 2422045748L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.Position.Extra1 = ((System.Int16) (Convert.ToInt16(value)));
				}
				key = 2134141914L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.Position.Extra2 = ((System.Int16) (Convert.ToInt16(value)));
				}
				key = 3719097617L;
				if (values.ContainsKey(key))
				{
					value = values[key];
					this.Position.Extra3 = ((System.Int16) (Convert.ToInt16(value)));
				}
			}
			catch (System.Exception XcptVar)
			{
				// The first failing assignment ends the whole method. Fields handled before it
				// keep their new values, keys after it are not applied, and nothing is rethrown to
				// the caller.
				Console.WriteLine("Invalid assignment: id = " + key + ", value = " + value);
				Console.WriteLine(XcptVar.StackTrace);
			}
		}
		
		/// <summary>
		/// Only an empty try is present, so the method has no effect for any table or context.
		/// </summary>
		public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			object key = null;
			try
			{
			}
			catch(System.Exception XcptVar)
			{
				Console.WriteLine(XcptVar.StackTrace);
			}
		}
		
		/// <summary>
		/// The keys checked are the same seven cim keys that SetValuesGeneric writes. Each one
		/// present creates a new TextStyle, and when several are present each replaces the one
		/// before it, so cim ends as the last instance created, with no values taken from the
		/// table.
		/// </summary>
		public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			object key = null;
			try
			{
				key = 2340015797L;
				if (values.ContainsKey(key))
				{
					this.cim = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 2565699834L;
				if (values.ContainsKey(key))
				{
					this.cim = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 1603690730L;
				if (values.ContainsKey(key))
				{
					this.cim = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 4253639993L;
				if (values.ContainsKey(key))
				{
					this.cim = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 2729990903L;
				if (values.ContainsKey(key))
				{
					this.cim = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 1213979116L;
				if (values.ContainsKey(key))
				{
					this.cim = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 3488306084L;
				if (values.ContainsKey(key))
				{
					this.cim = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
			}
			catch(System.Exception XcptVar)
			{
				Console.WriteLine(XcptVar.StackTrace);
			}
		}
		
		/// <summary>
		/// Stores the code as given, with no range check.
		/// </summary>
		public void SetErrorState(System.Int64 dwError)
		{
			this.cjz=dwError;
		}
		
		/// <summary>
		/// Stores the reference as given; a null is accepted and replaces "???".
		/// </summary>
		public void SetErrorText(System.String stError)
		{
			this.cka=stError;
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// Both Boolean arguments are ignored; the method reinitialises the sub-objects through
		/// __init and always returns false.
		/// </summary>
		public override System.Boolean Activate(System.Boolean aum, System.Boolean aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			System.Boolean result = false;
			return result;
		}
		
		/// <summary>
		/// Forwards to grl.DateTimeToParts and does nothing else.
		/// </summary>
		public override void gkj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.grl.DateTimeToParts(GlobalContext);
		}
		
		/// <summary>
		/// Forwards aun to row erl's arn and always returns false, whatever that call does.
		/// </summary>
		public override System.Boolean gis(System.Int16 erl, System.Boolean aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			this.ejm.ejn[erl].arn(aun, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Returns gqu.eno; grn, gjk and gfl all depend on this flag.
		/// </summary>
		public override System.Boolean fzs(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			System.Boolean output = false;
			output = this.gqu.eno;
			result = output;
			return result;
		}
		
		/// <summary>
		/// Paints on top of base.gjk in two stages. When gqu.eno and gqu.enn are both true, it
		/// fills one rectangle in the corner area to the left of and above row 0's first cell.
		/// Then, unless Commands.IsRunning is true, it fills one rectangle per line in the strip
		/// between the element's left edge and row 0's cells, and passes the text of each line's
		/// number to ChartMath.rf.
		/// </summary>
		public override void gjk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext myIecSfcGlobalContext = ((__GlobalContext) (GlobalContext));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots cell = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots drawRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			System.Int16 index = 0;
			System.Int16 line = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString lineText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(10);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(((System.Int16) (80)), this.gco, GlobalContext);
			System.Int16 lastLine = 0;
			base.gjk(GlobalContext);
			// fzs returns gqu.eno and fzl returns gqu.enn; if either is false, the corner
			// rectangle is not drawn.
			if (this.fzs(GlobalContext) && this.fzl(GlobalContext))
			{
				cell = this.gfi(0, 0, GlobalContext);
				// The corner edits below are made on the copy in drawRect, not on cell.
				drawRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) (cell.__getDeepCopy(GlobalContext)));
				// The right edge takes the cell's left X and the bottom takes the cell's top Y
				// before the left and top are overwritten further down, so the order of these
				// assignments matters. Example: Bounds top-left (100, 50) and cell top-left (130,
				// 70) give a rectangle from (101, 51) to (130, 70).
				drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerTopRight))].X = drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X;
				drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomRight))].X = drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].X;
				drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y = drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerTopLeft))].Y;
				drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y = drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y;
				drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X = ((System.Int16) (((System.Int32) (this.Bounds.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X))+1));
				drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].X = drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X;
				drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerTopLeft))].Y = ((System.Int16) (((System.Int32) (this.Bounds.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerTopLeft))].Y))+1));
				drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerTopRight))].Y = drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerTopLeft))].Y;
				// The fill colours come from ebn.gbj, and the Boolean arguments are fixed values.
				myIecSfcGlobalContext.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(drawRect, false, true, false, true, this.Data, this.ebn.gbj(GlobalContext), false, GlobalContext);
			}
			// The whole per-line strip is skipped while Commands.IsRunning is true.
			if (!myIecSfcGlobalContext.Visuelembase.Commands.IsRunning)
			{
				lastLine = this.grn(GlobalContext);
				index = 0;
				line = 0;
				for (;
				     !(((System.Int32) (line)) > ((System.Int32) (lastLine)));
				     line++)
				{
					// Every line uses row 0 of ejn (erl 0), with index passed on to grd as the
					// position; index and line advance together.
					cell = this.gfi(index, 0, GlobalContext);
					drawRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) (cell.__getDeepCopy(GlobalContext)));
					// The right X becomes the cell's left X and the left X becomes Bounds left +
					// 1, so each strip spans from just inside the element's left edge to where the
					// cells start; the top Y stays the cell's own.
					drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerTopRight))].X = drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X;
					drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomRight))].X = drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].X;
					drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X = ((System.Int16) (((System.Int32) (this.Bounds.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X))+1));
					drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].X = drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X;
					// Both bottom corners move down by one, so a cell bottom of 130 becomes 131.
					drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y = ((System.Int16) (((System.Int32) (drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y))+1));
					drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y = ((System.Int16) (((System.Int32) (drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y))+1));
					// When the extended bottom reaches or passes the element's bottom, both bottom
					// corners are pulled back to it; for example, 131 against a Bounds bottom of
					// 125 becomes 125.
					if (!(((System.Int32) (drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y)) < ((System.Int32) (this.Bounds.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y))))
					{
						drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y = this.Bounds.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y;
						drawRect.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y = this.Bounds.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y;
					}
					myIecSfcGlobalContext.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(drawRect, false, true, false, true, this.Data, this.ebn.gbj(GlobalContext), false, GlobalContext);
					lineText.__MOVE(__Predefined.__ConversionFunctions.INT_TO_STRING(line));
					text.FromString(lineText.GetString(), GlobalContext);
					this.Data.GlobalData.ChartMath.rf(drawRect, this.cim.Font, text.chars, false, ((System.Int64) (1)), this.Data, this.Data.PaintBuffer, GlobalContext);
					index++;
				}
			}
		}
		
		/// <summary>
		/// Returns row erl's emf.emg array itself; no copy is made here.
		/// </summary>
		public override System.Char[] gks(System.Int16 erl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Char[] result = null;
			System.Char[] output = null;
			output = this.ejm.ejn[erl].emf.emg;
			result = output;
			return result;
		}
		
		/// <summary>
		/// Passes efm to row erl's fke.
		/// </summary>
		public override void gjr(System.Int16 erl, System.Boolean efm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.ejm.ejn[erl].fke(efm, GlobalContext);
		}
		
		/// <summary>
		/// Always returns true.
		/// </summary>
		public override System.Boolean giu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			System.Boolean output = false;
			output = true;
			result = output;
			return result;
		}
		
		/// <summary>
		/// Returns row erl's emq flag.
		/// </summary>
		public override System.Boolean giv(System.Int16 erl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			result = this.ejm.ejn[erl].emq;
			return result;
		}
		
		/// <summary>
		/// The ChildSlots created first is replaced straight away; the caller receives the
		/// __getDeepCopy result of grj, not the object grj returned.
		/// </summary>
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots gjm(System.Int16 erl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			result = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) (this.ejm.ejn[erl].grj(GlobalContext).__getDeepCopy(GlobalContext)));
			return result;
		}
		
		/// <summary>
		/// Returns ens.dwx as set by SetValuesGeneric.
		/// </summary>
		public override System.Boolean gmr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			System.Boolean output = false;
			output = this.ens.dwx;
			result = output;
			return result;
		}
		
		/// <summary>
		/// Both strings are replaced with __getDeepCopy results before use, so fvt and fvx receive
		/// copies and not the caller's gla and glb objects.
		/// </summary>
		public override void gje(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString gla, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString glb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			gla = gla.__getDeepCopy();
			glb = glb.__getDeepCopy();
			this.ens.fvt(gla, GlobalContext);
			this.ens.fvx(glb, GlobalContext);
		}
		
		/// <summary>
		/// Returns row erl's emn, the same field that gjs writes.
		/// </summary>
		public override System.Boolean gkn(System.Int16 erl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			result = this.ejm.ejn[erl].emn;
			return result;
		}
		
		/// <summary>
		/// Returns row erl's cru.
		/// </summary>
		public override System.Int16 gkg(System.Int16 erl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 result = 0;
			result = this.ejm.ejn[erl].cru;
			return result;
		}
		
		/// <summary>
		/// Returns gcv, which is null until SetValuesGeneric supplies it.
		/// </summary>
		public override PELTELOR.ElreVia.VisuGenerated.IComplexElementCall glo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.VisuGenerated.IComplexElementCall result = null;
			PELTELOR.ElreVia.VisuGenerated.IComplexElementCall output = null;
			output = this.gcv;
			result = output;
			return result;
		}
		
		/// <summary>
		/// Returns gqu.enp, the step that grn divides by and gfi passes to grd.
		/// </summary>
		public override System.Int16 fzm(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 result = 0;
			System.Int16 output = 0;
			output = this.gqu.enp;
			result = output;
			return result;
		}
		
		/// <summary>
		/// Forwards to grl.fwp.
		/// </summary>
		public override System.Boolean gmn(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			System.Boolean output = false;
			output = this.grl.fwp(GlobalContext);
			result = output;
			return result;
		}
		
		/// <summary>
		/// Does nothing and always returns false.
		/// </summary>
		public override System.Boolean arn(System.Boolean aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			return result;
		}
		
		/// <summary>
		/// Always returns true.
		/// </summary>
		public override System.Boolean gmo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			System.Boolean output = false;
			output = true;
			result = output;
			return result;
		}
		
		/// <summary>
		/// Overwrites gqu.enp and always returns false. A new value changes the line count grn
		/// reports and the rectangles gfi asks for.
		/// </summary>
		public override System.Boolean fzo(System.Int16 fzj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			this.gqu.enp = fzj;
			return result;
		}
		
		/// <summary>
		/// After base.gir, and only while Commands.IsRunning is false, frames cells line by line
		/// for each row 0..enm-1 for which gkk is true. Cells that reach the element's bottom are
		/// clamped to it before drawing.
		/// </summary>
		public override void gir(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext myIecSfcGlobalContext = ((__GlobalContext) (GlobalContext));
			System.Int16 row = 0;
			System.Int16 column = 0;
			System.Int16 line = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots cell = null;
			System.Int64 color = 0;
			System.Int16 lastLine = 0;
			base.gir(GlobalContext);
			if (!myIecSfcGlobalContext.Visuelembase.Commands.IsRunning)
			{
				lastLine = this.grn(GlobalContext);
				// This colour is passed through ebn.gbr, and the result is the frame colour for
				// every cell.
				color = 16777215L;
				// An enm of 0 or less runs this loop zero times; an enm of 3 visits rows 0, 1 and
				// 2.
				for (row = 0;
				     !(((System.Int32) (row)) > ((System.Int32) (this.enm)) - 1);
				     row++)
				{
					// gkk returns ejn[row].fkc; rows where it is false get no frames.
					if (this.gkk(row, GlobalContext))
					{
						// column restarts at 0 for each row and advances with line, so the two
						// always match inside the loop.
						column = 0;
						for (line = 0;
						     !(((System.Int32) (line)) > ((System.Int32) (lastLine)));
						     line++)
						{
							cell = this.gfi(column, row, GlobalContext);
							// Unlike gjk, the clamp edits the object gfi returned directly,
							// setting both bottom corners to the element's bottom when the cell
							// reaches or passes it.
							if (!(((System.Int32) (cell.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y)) < ((System.Int32) (this.Bounds.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y))))
							{
								cell.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y = this.Bounds.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y;
								cell.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y = this.Bounds.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y;
							}
							this.Data.GlobalData.ChartMath.DrawElementFrame(cell, 0, this.ebn.gbs(GlobalContext), this.ebn.gbr(color, GlobalContext), this.Data, this.Data.PaintBuffer, GlobalContext);
							column++;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Forwards vf to row erl's ekt and returns its result.
		/// </summary>
		public override System.Boolean glh(System.Int16 erl, System.Int16 vf, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			result = this.ejm.ejn[erl].ekt(vf, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Forwards to grl.fwo.
		/// </summary>
		public override System.Boolean gki(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			System.Boolean output = false;
			output = this.grl.fwo(GlobalContext);
			result = output;
			return result;
		}
		
		/// <summary>
		/// The current fzs value is passed to ekd as its first argument, ahead of the caller's
		/// arguments.
		/// </summary>
		public override System.Int16 gfl(System.Int16 erl, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots gmy, System.Int16 gmz, System.Int16 gna, System.Int16 eog, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper glq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 result = 0;
			result = this.ejm.ejn[erl].ekd(this.fzs(GlobalContext), gmy, gmz, gna, eog, glq, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Row gfm receives a deep copy of row gfn, so the two entries do not share an object
		/// afterwards; when gfm equals gfn, the row is replaced by a copy of itself.
		/// </summary>
		public override void giw(System.Int16 gfm, System.Int16 gfn, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.ejm.ejn[gfm] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afc) (this.ejm.ejn[gfn].__getDeepCopy(GlobalContext)));
		}
		
		/// <summary>
		/// Returns gqu.enn, which gjk requires together with fzs before it draws the corner
		/// rectangle.
		/// </summary>
		public override System.Boolean fzl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			System.Boolean output = false;
			output = this.gqu.enn;
			result = output;
			return result;
		}
		
		/// <summary>
		/// True when the ejn reference is not the NullObject constant from Constants2.
		/// </summary>
		public override System.Boolean fzq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext myIecSfcGlobalContext = ((__GlobalContext) (GlobalContext));
			System.Boolean result = false;
			System.Boolean output = false;
			output = !(this.ejm.ejn == myIecSfcGlobalContext.Visuelembase.Constants2.NullObject);
			result = output;
			return result;
		}
		
		/// <summary>
		/// Passes qo on to row erl's SetClientData.
		/// </summary>
		public override void gkt(System.Int16 erl, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.ejm.ejn[erl].SetClientData(qo, GlobalContext);
		}
		
		public virtual System.Int16 grn(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext myIecSfcGlobalContext = ((__GlobalContext) (GlobalContext));
			System.Int16 result = 0;
			System.Int16 height = 0;
			height = ((System.Int16) (((System.Int32) (this.Bounds.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y))-((System.Int32) (this.Bounds.Items[((System.Int32) (myIecSfcGlobalContext.Visuelembase.Constants2.CornerTopLeft))].Y))));
			if (this.fzs(GlobalContext))
			{
				height -= this.fzm(GlobalContext);
			}
			// enp must be nonzero, because integer division by zero throws DivideByZeroException.
			result = ((System.Int16) (((System.Int32) (height))/((System.Int32) (this.fzm(GlobalContext)))-1));
			return result;
		}
		
		/// <summary>
		/// Returns row erl's emo.
		/// </summary>
		public override System.Int16 gjn(System.Int16 erl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 result = 0;
			result = this.ejm.ejn[erl].emo;
			return result;
		}
		
		/// <summary>
		/// Returns row erl's emi.
		/// </summary>
		public override System.Int16 fzk(System.Int16 erl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 result = 0;
			result = this.ejm.ejn[erl].emi;
			return result;
		}
		
		/// <summary>
		/// Forwards to grl.fwq.
		/// </summary>
		public override System.Boolean glw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			System.Boolean output = false;
			output = this.grl.fwq(GlobalContext);
			result = output;
			return result;
		}
		
		/// <summary>
		/// The mask keeps only the low 32 bits of dwv, so a dwv of -1 yields 4294967295 and a dwv
		/// of 4294967301 yields 5.
		/// </summary>
		public override System.Int64 gfg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int64 result = 0;
			System.Int64 output = 0;
			output = this.ens.dwv & 4294967295L;
			result = output & 4294967295L;
			return result;
		}
		
		/// <summary>
		/// Calls Initialize on row erl only; the other rows are untouched.
		/// </summary>
		public override void gjl(System.Int16 erl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.ejm.ejn[erl].Initialize(GlobalContext);
		}
		
		/// <summary>
		/// Always returns true.
		/// </summary>
		public override System.Boolean gmu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			System.Boolean output = false;
			output = true;
			result = output;
			return result;
		}
		
		/// <summary>
		/// Forwards to grl.fww.
		/// </summary>
		public override void gms(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.grl.fww(GlobalContext);
		}
		
		/// <summary>
		/// Forwards to grl.fwv.
		/// </summary>
		public override System.Boolean gjf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			System.Boolean output = false;
			output = this.grl.fwv(GlobalContext);
			result = output;
			return result;
		}
		
		/// <summary>
		/// gir uses this result to decide whether a row gets frames.
		/// </summary>
		public override System.Boolean gkk(System.Int16 erl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			result = this.ejm.ejn[erl].fkc(GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Has no body, so the sub-objects stay in place until the next Activate or __init.
		/// </summary>
		public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Returns gqu.enq.
		/// </summary>
		public override System.Int16 fzp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 result = 0;
			System.Int16 output = 0;
			output = this.gqu.enq;
			result = output;
			return result;
		}
		
		/// <summary>
		/// erl selects the row entry in ejn, and ehl is passed to that entry's grd together with
		/// gqu.enp.
		/// </summary>
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots gfi(System.Int16 ehl, System.Int16 erl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots result = null;
			result = this.ejm.ejn[erl].grd(ehl, this.gqu.enp, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// output is never assigned, so the result is always null.
		/// </summary>
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adn gjd(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adn result = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adn output = null;
			result = output;
			return result;
		}
		
		/// <summary>
		/// Returns gqu.enr.
		/// </summary>
		public override System.Int16 fzr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 result = 0;
			System.Int16 output = 0;
			output = this.gqu.enr;
			result = output;
			return result;
		}
		
		/// <summary>
		/// Writes the emn that gkn reads and always returns false.
		/// </summary>
		public override System.Boolean gjs(System.Int16 erl, System.Boolean emy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			this.ejm.ejn[erl].emn = emy;
			return result;
		}
		
		/// <summary>
		/// Returns ejm.ejo as set by SetValuesGeneric.
		/// </summary>
		public override System.Int16 fzn(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 result = 0;
			System.Int16 output = 0;
			output = this.ejm.ejo;
			result = output;
			return result;
		}
		#endregion
	}
}
