/*
 * Afi is a visual element that keeps an array of Afo entries inside ejm and two smaller helper
 * objects, gqu and grl, alongside the state it inherits from Abr. Construction runs Activate,
 * which runs __init. That resets gcv to null and creates fresh helpers, where ejm.ejn starts as
 * the NullObject constant. SetValuesGeneric then fills fields from a Hashtable keyed by numeric
 * ids. CreateMultipleUsageInstances, run with the same table beforehand, supplies the TextStyle
 * object that the cim keys write into. Most overrides that take an erl index forward to
 * ejm.ejn[erl], and the rest either return constants or read alarm, command or bounds state from
 * the global context.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public class Afi : Abr, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
	{   public PELTELOR.ElreVia.VisuGenerated.IComplexElementCall gcv;
		/// <summary>
		/// Holds the single Int16 grs. SetValuesGeneric can set it, each __init replaces it with a
		/// zeroed instance, and __MOVE deep-copies it.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afj gqu;
		/// <summary>
		/// ejm.ejn is the entry array that every erl-indexed override reads. __init leaves it as
		/// the NullObject constant, so those overrides need SetValuesGeneric to have supplied a
		/// real array and an erl inside its bounds. An index outside the array throws
		/// IndexOutOfRangeException.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afn ejm;
		/// <summary>
		/// grl receives a string from SetValuesGeneric and serves gkj (DateTimeToParts) and gjf
		/// (fwv).
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afg grl;
		/// <summary>
		/// Error code, starting at 0. Only SetErrorState writes it, and nothing in this class reads
		/// it.
		/// </summary>
		protected System.Int64 cjz = 0;
		/// <summary>
		/// Error text, starting as "???" until SetErrorText replaces it. Nothing in this class
		/// reads it.
		/// </summary>
		protected System.String cka = "???";
		/// <summary>
		/// The base constructor runs first, then Activate with both flags false. Activate ignores
		/// the flags and calls __init, so every new instance has gcv null and new gqu, ejm and grl
		/// objects.
		/// </summary>
		public Afi(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{   __GlobalContext _GlobalContext = (__GlobalContext)(GlobalContext);
			Activate(false, false, GlobalContext);
		}
		/// <summary>
		/// base.__init runs before the own fields are reset. Every call creates new helper objects,
		/// so values loaded earlier through SetValuesGeneric, such as ejm.ejn or gqu.grs, are
		/// dropped.
		/// </summary>
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   base.__init(GlobalContext);
			__GlobalContext _GlobalContext = (__GlobalContext)(GlobalContext);
			gcv = null;
			gqu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afj(GlobalContext);
			ejm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afn(GlobalContext);
			grl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afg(GlobalContext);
		}
		/// <summary>
		/// The new instance has already run __init in its constructor. __MOVE then overwrites its
		/// fields with this element's values.
		/// </summary>
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   __GlobalContext _GlobalContext = (__GlobalContext)(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afi ret_val = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afi(GlobalContext);
			ret_val.__MOVE(this, GlobalContext);
			return ret_val;
		}
		/// <summary>
		/// Plain and reference fields (Data, Owner, Visualisation, gco, dzj, eas, ehz, gei, gek,
		/// enm, cim, gcv) are assigned directly without __getDeepCopy. Position, Bounds, ehh and
		/// the other structured fields are cloned through __getDeepCopy. The three helpers are
		/// cloned the same way, but Afn.__MOVE assigns its ejn array directly, so the copy's
		/// ejm.ejn is the same array object as the source's.
		/// </summary>
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afi _o = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afi)obj;
			Data = _o.Data;
			StaticStateSet = _o.StaticStateSet;
			IsEnabled = _o.IsEnabled;
			LineWidth = _o.LineWidth;
			Visualisation = _o.Visualisation;
			LastIndex = _o.LastIndex;
			Owner = _o.Owner;
			Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)_o.Position.__getDeepCopy(GlobalContext);
			Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)_o.Bounds.__getDeepCopy(GlobalContext);
			ehh = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableElementCallParam)_o.ehh.__getDeepCopy(GlobalContext);
			fys = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Abx)_o.fys.__getDeepCopy(GlobalContext);
			ebn = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Acu)_o.ebn.__getDeepCopy(GlobalContext);
			gco = _o.gco;
			dzj = _o.dzj;
			eas = _o.eas;
			// Copies the source's gcp contents into this element's existing gcp array through
			// __ArrayCopy.__MOVE instead of assigning the source array, and gej below is handled
			// the same way.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(_o.gcp, gcp, GlobalContext);
			gcq = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Acw)_o.gcq.__getDeepCopy(GlobalContext);
			gdv = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adb)_o.gdv.__getDeepCopy(GlobalContext);
			gdw = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adc)_o.gdw.__getDeepCopy(GlobalContext);
			gdx = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Add)_o.gdx.__getDeepCopy(GlobalContext);
			gdy = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Ade)_o.gdy.__getDeepCopy(GlobalContext);
			gdz = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adf)_o.gdz.__getDeepCopy(GlobalContext);
			gec = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adg)_o.gec.__getDeepCopy(GlobalContext);
			ged = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adh)_o.ged.__getDeepCopy(GlobalContext);
			gee = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adi)_o.gee.__getDeepCopy(GlobalContext);
			eid = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adj)_o.eid.__getDeepCopy(GlobalContext);
			ehz = _o.ehz;
			ehg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)_o.ehg.__getDeepCopy(GlobalContext);
			gei = _o.gei;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(_o.gej, gej, GlobalContext);
			gek = _o.gek;
			gex = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adk)_o.gex.__getDeepCopy(GlobalContext);
			enm = _o.enm;
			cim = _o.cim;
			gcv = _o.gcv;
			gqu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afj)_o.gqu.__getDeepCopy(GlobalContext);
			ejm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afn)_o.ejm.__getDeepCopy(GlobalContext);
			grl = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afg)_o.grl.__getDeepCopy(GlobalContext);
		}
		/// <summary>
		/// Each known id is looked up in turn, and only keys present in the table are converted and
		/// written; absent keys leave their fields unchanged. The first failure (a bad cast, an
		/// Int16 overflow or a null target object) jumps to the catch. That skips every later key
		/// but keeps the assignments already made. For example, 40000 under an Int16 key makes
		/// Convert.ToInt16 throw OverflowException, and the console shows that id and value.
		/// </summary>
		public virtual void SetValuesGeneric(System.Collections.Hashtable values)
		{   object key = null;
			object value = null;
			try
			{   key = (System.Int64)3096880908;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					gcv = (PELTELOR.ElreVia.VisuGenerated.IComplexElementCall)value;
				}
				key = (System.Int64)3664729065;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					// Convert.ToInt16 accepts boxed numbers and numeric strings, and turns a null
					// value into 0.
					gqu.grs = System.Convert.ToInt16(value);
				}
				key = (System.Int64)2702530833;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					// The caller's array object itself is stored, not a copy. ejn remains the
					// NullObject constant until this key arrives, and fzq reports whether it has.
					ejm.ejn = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afo[])value;
				}
				key = (System.Int64)1217457711;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					ejm.ejo = System.Convert.ToInt16(value);
				}
				key = (System.Int64)428520879;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					grl.fxg = (System.String)value;
					grl.ea = this;
				}
				key = (System.Int64)1521930926;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					gex.gey = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)value);
				}
				key = (System.Int64)4057817052;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					gex.gez = System.Convert.ToInt16(value);
				}
				key = (System.Int64)1975773446;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					gex.gfa = System.Convert.ToInt16(value);
				}
				key = (System.Int64)1663851261;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					gex.gfb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)value);
				}
				key = (System.Int64)1890135627;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					// enm is a field of this element itself; the keys around it write into
					// sub-objects.
					enm = System.Convert.ToInt16(value);
				}
				key = (System.Int64)2340015797;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					// This and the following cim writes need cim to hold an object.
					// CreateMultipleUsageInstances assigns a new TextStyle whenever any of these
					// seven keys is present, so it must run first with the same table. Running it
					// afterwards would replace the style and discard the values written here.
					cim.Style = System.Convert.ToInt16(value);
				}
				key = (System.Int64)2565699834;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					cim.Size = System.Convert.ToInt16(value);
				}
				key = (System.Int64)1603690730;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					cim.Font.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)value);
				}
				key = (System.Int64)4253639993;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					cim.Font.Height = System.Convert.ToInt16(value);
				}
				key = (System.Int64)2729990903;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					// The font style, weight and colour use Convert.ToInt64, so they accept values
					// beyond the Int16 range that the neighbouring fields take.
					cim.Font.Style = System.Convert.ToInt64(value);
				}
				key = (System.Int64)1213979116;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					cim.Font.Weight = System.Convert.ToInt64(value);
				}
				key = (System.Int64)3488306084;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					cim.Font.Color = System.Convert.ToInt64(value);
				}
				key = (System.Int64)1649127785;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					// The Position writes assume Position holds an object, as __MOVE's deep copy
					// of Position also does. A missing object throws and is logged like any other
					// failure.
					Position.X = System.Convert.ToInt16(value);
				}
				key = (System.Int64)357335551;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					Position.Y = System.Convert.ToInt16(value);
				}
				key = (System.Int64)2422045748;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					Position.Extra1 = System.Convert.ToInt16(value);
				}
				key = (System.Int64)2134141914;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					Position.Extra2 = System.Convert.ToInt16(value);
				}
				key = (System.Int64)3719097617;
				if ( values.ContainsKey(key) )
				{   value = values[key];
					Position.Extra3 = System.Convert.ToInt16(value);
				}
			}
			catch (System.Exception ex)
			{   System.Console.WriteLine("Invalid assignment: id = " + key + ", value = " + value);
				System.Console.WriteLine(ex.StackTrace);
			}
		}
		/// <summary>
		/// The try block is empty, so no entry of the table is read and nothing changes.
		/// </summary>
		public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   object key = null;
			try
			{
			}
			catch (System.Exception ex)
			{   System.Console.WriteLine(ex.StackTrace);
			}
		}
		/// <summary>
		/// Each of the seven cim ids that is present assigns a brand-new TextStyle. With several
		/// present, each replaces the previous one, and the result is still one fresh, default
		/// style. Any earlier cim object and its settings are discarded, which is why this must
		/// precede SetValuesGeneric.
		/// </summary>
		public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   object key = null;
			try
			{   key = (System.Int64)2340015797;
				if ( values.ContainsKey(key) )
				{   cim = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = (System.Int64)2565699834;
				if ( values.ContainsKey(key) )
				{   cim = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = (System.Int64)1603690730;
				if ( values.ContainsKey(key) )
				{   cim = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = (System.Int64)4253639993;
				if ( values.ContainsKey(key) )
				{   cim = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = (System.Int64)2729990903;
				if ( values.ContainsKey(key) )
				{   cim = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = (System.Int64)1213979116;
				if ( values.ContainsKey(key) )
				{   cim = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = (System.Int64)3488306084;
				if ( values.ContainsKey(key) )
				{   cim = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
			}
			catch (System.Exception ex)
			{   System.Console.WriteLine(ex.StackTrace);
			}
		}
		/// <summary>
		/// Stores the code in cjz without validation.
		/// </summary>
		public  void SetErrorState(System.Int64 dwError)
		{   cjz = dwError;
		}
		/// <summary>
		/// Stores the text in cka; a null argument is stored as is.
		/// </summary>
		public  void SetErrorText(System.String stError)
		{   cka = stError;
		}
		/// <summary>
		/// Both flags are ignored. __init runs again, replacing all helpers, and the method returns
		/// false because new Boolean() is false.
		/// </summary>
		public override System.Boolean Activate(System.Boolean aum, System.Boolean aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   __init(GlobalContext);
			System.Boolean result = new System.Boolean();
			
			return result;
		}
		/// <summary>
		/// Forwards to grl.DateTimeToParts without touching this element's own fields.
		/// </summary>
		public override void gkj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   grl.DateTimeToParts(GlobalContext);
		}
		/// <summary>
		/// Forwards aun to arn of entry erl, ignores that entry's result and always returns false.
		/// </summary>
		public override System.Boolean gis(System.Int16 erl, System.Boolean aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Boolean result = new System.Boolean();
			
			ejm.ejn[(System.Int32)(erl)].arn(aun, GlobalContext);
			return result;
		}
		/// <summary>
		/// Returns the negation of the global Commands.IsRunning flag: true while no command is
		/// running. gfl passes this value on to the entry.
		/// </summary>
		public override System.Boolean fzs(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   __GlobalContext _GlobalContext = (__GlobalContext)(GlobalContext);
			System.Boolean result = new System.Boolean();
			
			System.Boolean value = new System.Boolean();
			System.Boolean temp = new System.Boolean();
			
			temp = !_GlobalContext.Visuelembase.Commands.IsRunning;
			value = temp;
			result = value;
			
			return result;
		}
		/// <summary>
		/// Always returns 0.
		/// </summary>
		public override System.Int16 fzr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Int16 result = new System.Int16();
			
			System.Int16 value = new System.Int16();
			System.Int16 temp = new System.Int16();
			
			temp = 0;
			value = temp;
			result = value;
			
			return result;
		}
		/// <summary>
		/// Three nested checks must all pass: the data block is not the NullObject constant
		/// (compared as object references), it reports HasAlarms, and GetCountRows is above 0. Only
		/// then is the stub at row 0, column 0 read. Its id and alarm group are moved into dzj.fzy
		/// and dzj.fzx. If any check fails, dzj keeps whatever it held before.
		/// </summary>
		public override void glz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   __GlobalContext _GlobalContext = (__GlobalContext)(GlobalContext);
			
			PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub alarmObj = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString alarmId = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString alarmGroup = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			if  ((object)(ehh.AlarmDataBlock)  != (object)(_GlobalContext.Visuelembase.Constants2.NullObject))
			{   if  (((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)(ehh.AlarmDataBlock)).HasAlarms(GlobalContext))
				{   if  (((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)(ehh.AlarmDataBlock)).GetCountRows(GlobalContext) > 0)
					{   alarmObj = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)(ehh.AlarmDataBlock)).GetAlarmMetaObjectStub((System.Int16)(0), (System.Int16)(0), GlobalContext);
						alarmId.__MOVE(alarmObj.GetID(GlobalContext) );
						alarmGroup.__MOVE(alarmObj.GetAlarmGroup(GlobalContext) );
						dzj.fzy.__MOVE(alarmId );
						dzj.fzx.__MOVE(alarmGroup );
					}
				}
			}
		}
		/// <summary>
		/// The empty array created first is replaced by null, so this always returns null and
		/// callers must handle a null result.
		/// </summary>
		public override System.Char[] gks(System.Int16 erl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   __GlobalContext _GlobalContext = (__GlobalContext)(GlobalContext);
			System.Char[] result = new System.Char[0];
			
			System.Char[] value = new System.Char[0];
			value = null;
			result = value;
			
			return result;
		}
		/// <summary>
		/// Always returns false.
		/// </summary>
		public override System.Boolean giu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Boolean result = new System.Boolean();
			
			System.Boolean value = new System.Boolean();
			System.Boolean temp = new System.Boolean();
			
			temp = false;
			value = temp;
			result = value;
			
			return result;
		}
		/// <summary>
		/// Ignores erl and always returns false.
		/// </summary>
		public override System.Boolean giv(System.Int16 erl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Boolean result = new System.Boolean();
			
			System.Boolean value = new System.Boolean();
			
			value = false;
			result = value;
			
			return result;
		}
		/// <summary>
		/// The ChildSlots constructed first is discarded. The entry's grj result is deep-copied, so
		/// a caller can change the returned slots without changing the entry.
		/// </summary>
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots gjm(System.Int16 erl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			
			result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)ejm.ejn[(System.Int32)(erl)].grj(GlobalContext).__getDeepCopy(GlobalContext);
			return result;
		}
		/// <summary>
		/// Always returns false.
		/// </summary>
		public override System.Boolean gmr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Boolean result = new System.Boolean();
			
			System.Boolean value = new System.Boolean();
			System.Boolean temp = new System.Boolean();
			
			temp = false;
			value = temp;
			result = value;
			
			return result;
		}
		/// <summary>
		/// Only the local parameter variables are reassigned to the copies. The caller's strings
		/// and this element's fields stay as they were.
		/// </summary>
		public override void gje(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString gla, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString glb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   gla = gla.__getDeepCopy();
			glb = glb.__getDeepCopy();
			
		}
		/// <summary>
		/// Reads emn of entry erl, the same field that gjs writes.
		/// </summary>
		public override System.Boolean gkn(System.Int16 erl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Boolean result = new System.Boolean();
			
			System.Boolean value = new System.Boolean();
			
			value = ejm.ejn[(System.Int32)(erl)].emn;
			result = value;
			
			return result;
		}
		/// <summary>
		/// Reads cru of entry erl, which Afo.SetValueGeneric sets under "datatype".
		/// </summary>
		public override System.Int16 gkg(System.Int16 erl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Int16 result = new System.Int16();
			
			System.Int16 value = new System.Int16();
			
			value = ejm.ejn[(System.Int32)(erl)].cru;
			result = value;
			
			return result;
		}
		/// <summary>
		/// Returns gcv, which is null after __init until SetValuesGeneric or __MOVE sets it.
		/// </summary>
		public override PELTELOR.ElreVia.VisuGenerated.IComplexElementCall glo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   PELTELOR.ElreVia.VisuGenerated.IComplexElementCall result = null;
			PELTELOR.ElreVia.VisuGenerated.IComplexElementCall temp = null;
			
			temp = gcv;
			result = temp;
			
			return result;
		}
		/// <summary>
		/// Empty override; calling it changes nothing.
		/// </summary>
		public override void gfc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Height taken from Bounds as the bottom-left corner's Y minus the top-left corner's Y,
		/// with the corner indices taken from Constants2. For example, top-left Y 20 and
		/// bottom-left Y 120 give 100. gfi passes this height to the entry.
		/// </summary>
		public override System.Int16 fzm(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   __GlobalContext _GlobalContext = (__GlobalContext)(GlobalContext);
			System.Int16 result = new System.Int16();
			
			System.Int16 value = new System.Int16();
			System.Int16 temp = new System.Int16();
			
			temp = (System.Int16)(Bounds.Items[(System.Int32)(_GlobalContext.Visuelembase.Constants2.CornerBottomLeft)].Y - Bounds.Items[(System.Int32)(_GlobalContext.Visuelembase.Constants2.CornerTopLeft)].Y);
			value = temp;
			result = value;
			
			return result;
		}
		/// <summary>
		/// Does nothing and returns false.
		/// </summary>
		public override System.Boolean arn(System.Boolean aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Boolean result = new System.Boolean();
			
			return result;
		}
		/// <summary>
		/// Always returns false.
		/// </summary>
		public override System.Boolean gmo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Boolean result = new System.Boolean();
			
			System.Boolean value = new System.Boolean();
			System.Boolean temp = new System.Boolean();
			
			temp = false;
			value = temp;
			result = value;
			
			return result;
		}
		/// <summary>
		/// Ignores fzj and returns false.
		/// </summary>
		public override System.Boolean fzo(System.Int16 fzj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Boolean result = new System.Boolean();
			
			return result;
		}
		/// <summary>
		/// Passes vf to ekt of entry erl and returns that entry's answer.
		/// </summary>
		public override System.Boolean glh(System.Int16 erl, System.Int16 vf, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Boolean result = new System.Boolean();
			
			System.Boolean value = new System.Boolean();
			
			value = ejm.ejn[(System.Int32)(erl)].ekt(vf, GlobalContext);
			result = value;
			
			return result;
		}
		/// <summary>
		/// Forwards all arguments to ekd of entry erl, adding fzs as the first argument so that the
		/// entry receives the current not-running state of the global commands.
		/// </summary>
		public override System.Int16 gfl(System.Int16 erl, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots gmy, System.Int16 gmz, System.Int16 gna, System.Int16 eog, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper glq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Int16 result = new System.Int16();
			
			result = ejm.ejn[(System.Int32)(erl)].ekd(fzs(GlobalContext), gmy, gmz, gna, eog, glq, GlobalContext);
			return result;
		}
		/// <summary>
		/// Replaces slot gfm with a deep copy of slot gfn, so the two slots do not share an Afo.
		/// For example, giw(0, 2) makes entry 0 an independent copy of entry 2 and leaves entry 2
		/// unchanged. Because an Afn copy made through __MOVE holds the same array, the replacement
		/// is seen there too.
		/// </summary>
		public override void giw(System.Int16 gfm, System.Int16 gfn, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   ejm.ejn[(System.Int32)(gfm)] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afo)ejm.ejn[(System.Int32)(gfn)].__getDeepCopy(GlobalContext);
		}
		/// <summary>
		/// Always returns false.
		/// </summary>
		public override System.Boolean fzl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Boolean result = new System.Boolean();
			
			System.Boolean value = new System.Boolean();
			System.Boolean temp = new System.Boolean();
			
			temp = false;
			value = temp;
			result = value;
			
			return result;
		}
		/// <summary>
		/// Compares the array reference with the NullObject constant that __init stores. The result
		/// is false until SetValuesGeneric supplies an array and true afterwards.
		/// </summary>
		public override System.Boolean fzq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   __GlobalContext _GlobalContext = (__GlobalContext)(GlobalContext);
			System.Boolean result = new System.Boolean();
			
			System.Boolean value = new System.Boolean();
			System.Boolean temp = new System.Boolean();
			
			temp = !(ejm.ejn  == _GlobalContext.Visuelembase.Constants2.NullObject);
			value = temp;
			result = value;
			
			return result;
		}
		/// <summary>
		/// Hands qo to SetClientData of entry erl.
		/// </summary>
		public override void gkt(System.Int16 erl, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   ejm.ejn[(System.Int32)(erl)].SetClientData(qo, GlobalContext);
		}
		/// <summary>
		/// Reads emo of entry erl, set by Afo.SetValueGeneric under "textalignment".
		/// </summary>
		public override System.Int16 gjn(System.Int16 erl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Int16 result = new System.Int16();
			
			System.Int16 value = new System.Int16();
			
			value = ejm.ejn[(System.Int32)(erl)].emo;
			result = value;
			
			return result;
		}
		/// <summary>
		/// Reads emi of entry erl, set by Afo.SetValueGeneric under "width".
		/// </summary>
		public override System.Int16 fzk(System.Int16 erl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Int16 result = new System.Int16();
			
			System.Int16 value = new System.Int16();
			
			value = ejm.ejn[(System.Int32)(erl)].emi;
			result = value;
			
			return result;
		}
		/// <summary>
		/// Passes efm to fke of entry erl.
		/// </summary>
		public override void gjr(System.Int16 erl, System.Boolean efm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   ejm.ejn[(System.Int32)(erl)].fke(efm, GlobalContext);
		}
		/// <summary>
		/// The value is 0, and the mask with 4294967295 keeps only its low 32 bits, so the result
		/// is always 0.
		/// </summary>
		public override System.Int64 gfg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Int64 result = new System.Int64();
			
			System.Int64 temp = new System.Int64();
			
			temp = 0;
			result = temp & 4294967295;
			
			return result;
		}
		/// <summary>
		/// Calls Initialize on entry erl only; the other entries are untouched.
		/// </summary>
		public override void gjl(System.Int16 erl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   ejm.ejn[(System.Int32)(erl)].Initialize(GlobalContext);
		}
		/// <summary>
		/// Always returns false.
		/// </summary>
		public override System.Boolean gmu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Boolean result = new System.Boolean();
			
			System.Boolean value = new System.Boolean();
			System.Boolean temp = new System.Boolean();
			
			temp = false;
			value = temp;
			result = value;
			
			return result;
		}
		/// <summary>
		/// Empty override.
		/// </summary>
		public override void gms(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Returns grl.fwv unchanged.
		/// </summary>
		public override System.Boolean gjf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Boolean result = new System.Boolean();
			
			System.Boolean value = new System.Boolean();
			System.Boolean temp = new System.Boolean();
			
			temp = grl.fwv(GlobalContext);
			value = temp;
			result = value;
			
			return result;
		}
		/// <summary>
		/// Returns fkc of entry erl.
		/// </summary>
		public override System.Boolean gkk(System.Int16 erl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Boolean result = new System.Boolean();
			
			System.Boolean value = new System.Boolean();
			
			value = ejm.ejn[(System.Int32)(erl)].fkc(GlobalContext);
			result = value;
			
			return result;
		}
		/// <summary>
		/// Empty override: it releases nothing and leaves every field as it is.
		/// </summary>
		public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Always returns 0.
		/// </summary>
		public override System.Int16 fzp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Int16 result = new System.Int16();
			
			System.Int16 value = new System.Int16();
			System.Int16 temp = new System.Int16();
			
			temp = 0;
			value = temp;
			result = value;
			
			return result;
		}
		/// <summary>
		/// Passes ehl and the height from fzm to grd of entry erl. Unlike gjm, the result is
		/// returned without a deep copy.
		/// </summary>
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots gfi(System.Int16 ehl, System.Int16 erl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots result = null;
			
			result = ejm.ejn[(System.Int32)(erl)].grd(ehl, fzm(GlobalContext), GlobalContext);
			return result;
		}
		/// <summary>
		/// Always returns null.
		/// </summary>
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adn gjd(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adn result = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Adn value = null;
			
			result = value;
			
			return result;
		}
		/// <summary>
		/// Always returns false.
		/// </summary>
		public override System.Boolean gki(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Boolean result = new System.Boolean();
			
			System.Boolean value = new System.Boolean();
			System.Boolean temp = new System.Boolean();
			
			temp = false;
			value = temp;
			result = value;
			
			return result;
		}
		/// <summary>
		/// Writes emy into emn of entry erl, the value gkn reads back, and returns false.
		/// </summary>
		public override System.Boolean gjs(System.Int16 erl, System.Boolean emy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Boolean result = new System.Boolean();
			
			ejm.ejn[(System.Int32)(erl)].emn = emy;
			return result;
		}
		/// <summary>
		/// Returns ejo, which is 0 after __init unless SetValuesGeneric set it.
		/// </summary>
		public override System.Int16 fzn(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Int16 result = new System.Int16();
			
			System.Int16 value = new System.Int16();
			System.Int16 temp = new System.Int16();
			
			temp = ejm.ejo;
			value = temp;
			result = value;
			
			return result;
		}
	}
	/// <summary>
	/// Holds one Int16. The constructor calls arm, which runs __init and sets grs to 0, and the
	/// deep copy creates a new instance and copies grs into it.
	/// </summary>
	public class Afj
	{   public System.Int16 grs;
		public Afj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   __GlobalContext _GlobalContext = (__GlobalContext)(GlobalContext);
			arm(false, false, GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   __GlobalContext _GlobalContext = (__GlobalContext)(GlobalContext);
			grs = 0;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   __GlobalContext _GlobalContext = (__GlobalContext)(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afj ret_val = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afj(GlobalContext);
			ret_val.__MOVE(this, GlobalContext);
			return ret_val;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afj _o = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afj)obj;
			grs = _o.grs;
		}
		public virtual System.Boolean arm(System.Boolean aum, System.Boolean aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   __init(GlobalContext);
			System.Boolean result = new System.Boolean();
			
			return result;
		}
	}
	/// <summary>
	/// Two Int16 constants, 0 and 1. Nothing in this file refers to them.
	/// </summary>
	public class Afk
	{   public const System.Int16 Afl = 0;
		public const System.Int16 Afm = 1;
	}
	/// <summary>
	/// Holds the entry array and an Int16. Construction calls arm, which runs __init: ejn becomes
	/// the NullObject constant, cast to an Afo array, and ejo becomes 0.
	/// </summary>
	public class Afn
	{   public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afo[] ejn;
		public System.Int16 ejo;
		public Afn(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   __GlobalContext _GlobalContext = (__GlobalContext)(GlobalContext);
			arm(false, false, GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   __GlobalContext _GlobalContext = (__GlobalContext)(GlobalContext);
			ejn = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afo[])(_GlobalContext.Visuelembase.Constants2.NullObject);
			ejo = 0;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   __GlobalContext _GlobalContext = (__GlobalContext)(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afn ret_val = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afn(GlobalContext);
			ret_val.__MOVE(this, GlobalContext);
			return ret_val;
		}
		/// <summary>
		/// ejn is assigned by reference. A deep copy of Afn therefore shares the same array and the
		/// same Afo entries as its source, while ejo is copied by value.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afn _o = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afn)obj;
			ejn = _o.ejn;
			ejo = _o.ejo;
		}
		public virtual System.Boolean arm(System.Boolean aum, System.Boolean aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   __init(GlobalContext);
			System.Boolean result = new System.Boolean();
			
			return result;
		}
	}
	/// <summary>
	/// An Afd subclass used as an entry of Afn.ejn. It accepts named settings through
	/// SetValueGeneric and copies itself through __getDeepCopy and __MOVE.
	/// </summary>
	public class Afo : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afd, PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider
	{   public Afo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{   __GlobalContext _GlobalContext = (__GlobalContext)(GlobalContext);
			arm(false, false, GlobalContext);
		}
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   base.__init(GlobalContext);
			__GlobalContext _GlobalContext = (__GlobalContext)(GlobalContext);
		}
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   __GlobalContext _GlobalContext = (__GlobalContext)(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afo ret_val = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afo(GlobalContext);
			ret_val.__MOVE(this, GlobalContext);
			return ret_val;
		}
		/// <summary>
		/// gqz is deep-copied; dzj, eas, emi, emn, cru and emo are assigned directly.
		/// </summary>
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afo _o = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Afo)obj;
			dzj = _o.dzj;
			eas = _o.eas;
			gqz = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)_o.gqz.__getDeepCopy(GlobalContext);
			emi = _o.emi;
			emn = _o.emn;
			cru = _o.cru;
			emo = _o.emo;
		}
        /// <summary>
        /// The key is lowercased with the invariant culture, so "Width" and "WIDTH" both match
        /// "width". Unknown keys are ignored. A null key throws inside the try and is logged with
        /// an empty key. "selected" needs a boxed bool: the string "true" fails the cast, the
        /// failure is logged and emn is left unchanged.
        /// </summary>
        public void SetValueGeneric(string key, object value)
        {
            try
            {
                switch (key.ToLowerInvariant())
                {
                    case "width":
                        emi = System.Convert.ToInt16(value);
                        break;
                    case "selected":
                        emn = (bool)value;
                        break;
                    case "datatype":
                        cru = System.Convert.ToInt16(value);
                        break;
                    case "textalignment":
                        emo = System.Convert.ToInt16(value);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
                System.Console.WriteLine(ex.StackTrace);
            }
        }
		/// <summary>
		/// Flags are ignored; __init runs and false is returned.
		/// </summary>
		public override System.Boolean arm(System.Boolean aum, System.Boolean aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   __init(GlobalContext);
			System.Boolean result = new System.Boolean();
			
			return result;
		}
		/// <summary>
		/// Empty override.
		/// </summary>
		public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Does nothing and returns false.
		/// </summary>
		public override System.Boolean arn(System.Boolean aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{   System.Boolean result = new System.Boolean();
			
			return result;
		}
	}
	
}
