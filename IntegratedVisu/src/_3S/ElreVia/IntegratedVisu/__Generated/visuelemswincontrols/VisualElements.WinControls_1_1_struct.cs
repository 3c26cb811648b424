/*
 * Defines a table column element that hands out cells and fills each one for a row, plus small
 * holder types for column sets, rows, column references and text editor settings. TableElement
 * takes its cells and cell count either from an attached TableGrid, when GridSource differs from
 * _context.Visuelembase.E.yd and its mfp flag is set, or from its own mtt array and mtu count.
 * FillCell then writes per-row values, text style and render state into a cell. TableElementSet,
 * TableElement, TableRowElement and TableElementReference share one lifecycle: the constructor
 * calls ResetState, which calls __init to set defaults. __getDeepCopy builds a fresh instance and
 * overwrites it through __MOVE.
 */
using System;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using _3S.ElreVia;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.__LibraryGvl;
using _3S.ElreVia.IntegratedVisu.__Generated._3S_VisualElements;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelems;
using _3S.ElreVia.IntegratedVisu.__Generated._3S_VisualElements_WinControls;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;
using _3S.ElreVia.IntegratedVisu.__Generated.__FBsFCsSTs;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase_;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols_;
using _3S.ElreVia.IntegratedVisu.__Generated;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	/// <summary>
	/// Holds a Columns array and a CurrentIndex cursor. No method here reads or bounds-checks
	/// CurrentIndex against Columns.
	/// </summary>
	public class TableElementSet
	{
		public TableElement[] Columns;
		public short CurrentIndex;	// INT;
		
		
		/// <summary>
		/// Construction runs ResetState, so the fields hold their __init values as soon as the
		/// object exists. A context that is not a __GlobalContext fails at the cast with
		/// InvalidCastException.
		/// </summary>
		public TableElementSet(IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			ResetState(false, false, GlobalContext);
		}
		virtual public void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			// No array is allocated here; Columns takes whatever _context.Visuelembase.E.yd holds,
			// cast to TableElement[].
			Columns = (TableElement[])_context.Visuelembase.E.yd;
			CurrentIndex = 0;
		}
		virtual public Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			// The copy first gets __init defaults from its constructor, then __MOVE overwrites
			// them with the source's values.
			TableElementSet _copy = new TableElementSet(GlobalContext);
			_copy.__MOVE(this, GlobalContext);
			return _copy;
		}
		virtual public void __MOVE(Object obj, IGlobalContext GlobalContext)
		{
			TableElementSet source = (TableElementSet)obj;
			// Only the array reference is copied, so a copy and its source share one Columns array
			// and see each other's element changes.
			Columns = source.Columns;
			CurrentIndex = source.CurrentIndex;
		}	
		/// <summary>
		/// Both flags are ignored: every call reinitializes all fields through __init and returns
		/// false.
		/// </summary>
		virtual public bool ResetState(bool keepRetain, bool isInitial, IGlobalContext GlobalContext) 
		{
			__init(GlobalContext);
			bool result = false;	// BOOL;
			return result;
		}
	}
}
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	/// <summary>
	/// A table column that supplies cells, fills them per row and exposes selected fields through
	/// case-insensitive string keys.
	/// </summary>
	public class TableElement : ElementBase3, IGenericSetterProvider, IGenericGetterProvider
	{
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Appearance Appearance;
		/// <summary>
		/// Set through SetGrid. When it differs from E.yd and its mfp flag is true, GetCells and
		/// GetCellCount read the grid's mfq and mfr instead of this column's mtt and mtu.
		/// </summary>
		public TableGrid GridSource;
		public ColumnTitle Title;
		/// <summary>
		/// Default 1. It is copied into every filled cell's hzt.Kind and returned by
		/// GetTextAlignment.
		/// </summary>
		public short TextAlignment;	// INT;
		public bool UseTemplate;	// BOOL;
		
		
		public TableElement(IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			ResetState(false, false, GlobalContext);
		}
		/// <summary>
		/// The base __init runs first, so the fields set here override any base defaults.
		/// GridSource starts null until SetGrid is called.
		/// </summary>
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			Appearance = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Appearance(GlobalContext);
			GridSource = null;
			Title = new ColumnTitle(GlobalContext);
			TextAlignment = 1;
			UseTemplate = false;	// BOOL;
		}
		public override Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			TableElement _copy = new TableElement(GlobalContext);
			_copy.__MOVE(this, GlobalContext);
			return _copy;
		}
		/// <summary>
		/// Fields are copied in three ways. Sub-objects read through __getDeepCopy become
		/// independent copies, and plain assignments copy values or share references. mrg, mrh,
		/// mrl, mrm, mrn and mtl are moved into the target's existing objects, so those objects
		/// must already exist, as the constructor's __init provides.
		/// </summary>
		public override void __MOVE(Object obj, IGlobalContext GlobalContext)
		{
			TableElement source = (TableElement)obj;
			mrw = source.mrw;
			mrx = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.SlotTable)source.mrx.__getDeepCopy(GlobalContext);
			mry = source.mry;
			mrz = source.mrz;
			kra = source.kra;
			loq = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ColorParams)source.loq.__getDeepCopy(GlobalContext);
			msa = (_3S.ElreVia.IntegratedVisu.__Generated.visuelems.ElementData)source.msa.__getDeepCopy(GlobalContext);
			msb = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShadow)source.msb.__getDeepCopy(GlobalContext);
			amm = source.amm;
			ami = source.ami;
			amk = source.amk;
			msc = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DrawStyleParams)source.msc.__getDeepCopy(GlobalContext);
			msd = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStruct)source.msd.__getDeepCopy(GlobalContext);
			jrs = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ColorParams)source.jrs.__getDeepCopy(GlobalContext);
			lrr = source.lrr;
			lwu = source.lwu;
			mse = source.mse;
			msf = source.msf;
			msg = source.msg;
			msh = source.msh;
			msi = source.msi;
			msj = source.msj;
			msk = source.msk;
			msl = source.msl;
			msm = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStruct)source.msm.__getDeepCopy(GlobalContext);
			lrx = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.PointValue)source.lrx.__getDeepCopy(GlobalContext);
			msn = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.PointValue)source.msn.__getDeepCopy(GlobalContext);
			mso = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.SlotTable)source.mso.__getDeepCopy(GlobalContext);
			mst = source.mst;
			// This is an in-place move into this object's own mrg instance, not a reassignment, so
			// mrg must not be null.
			mrg.__MOVE(source.mrg);
			mrh.__MOVE(source.mrh);
			mri = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShadow)source.mri.__getDeepCopy(GlobalContext);
			mrj = source.mrj;
			mrk = source.mrk;
			mrl.__MOVE(source.mrl);
			mrm.__MOVE(source.mrm);
			mrn.__MOVE(source.mrn);
			mtl.__MOVE(source.mtl);
			bye = source.bye;
			mtm = source.mtm;
			mtn = (BitmapConfiguration)source.mtn.__getDeepCopy(GlobalContext);
			mto = source.mto;
			mtp = source.mtp;
			mtq = (_3S.ElreVia.IntegratedVisu.__Generated.visuelems.Cell)source.mtq.__getDeepCopy(GlobalContext);
			mtr = source.mtr;
			mts = source.mts;
			mtt = source.mtt;
			mtu = source.mtu;
			mtv = source.mtv;
			mtw = source.mtw;
			Appearance = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Appearance)source.Appearance.__getDeepCopy(GlobalContext);
			// The grid is shared, not copied: the copy and its source read cells from the same
			// TableGrid.
			GridSource = source.GridSource;
			Title = (ColumnTitle)source.Title.__getDeepCopy(GlobalContext);
			TextAlignment = source.TextAlignment;
			UseTemplate = source.UseTemplate;
		}
		/// <summary>
		/// Unknown keys are silently ignored. A wrong value type, a null key, or a number out of
		/// range for the target field is caught below, printed, and leaves the field unchanged.
		/// Numeric keys go through Convert, so a string "3" or a double 2.6 (rounds to 3) is
		/// accepted. Bool, Cell and array keys use direct casts and need exactly that type.
		/// </summary>
		public void SetValueGeneric(string key, object value)
		{
			try
			{
				// Keys are compared in lower case, so "TextAlignment" and "textalignment" address
				// the same field.
				string lowerkey = key.ToLowerInvariant();
				if (lowerkey.Equals("title.pstcolumntitle"))
					this.Title.mwq = (char[])value;
				else if (lowerkey.Equals("title.stextid"))
					this.Title.jwq = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
				else if (lowerkey.Equals("textalignment"))
					this.TextAlignment = System.Convert.ToInt16(value);
				else if (lowerkey.Equals("usetemplate"))
					this.UseTemplate = (bool)value;
				else if (lowerkey.Equals("m_scolumnvariable"))
					this.mtl = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
				else if (lowerkey.Equals("width"))
					this.bye = System.Convert.ToInt16(value);
				else if (lowerkey.Equals("m_bbitmapcolumn"))
					this.mtm = (bool)value;
				else if (lowerkey.Equals("bitmapconfiguration.drawmode"))
					this.mtn.mqn = System.Convert.ToInt16(value);
				else if (lowerkey.Equals("bitmapconfiguration.m_btransparent"))
					this.mtn.bbw = (bool)value;
				else if (lowerkey.Equals("bitmapconfiguration.m_dwtransparentcolor"))
					this.mtn.bbx = System.Convert.ToInt64(value);
				else if (lowerkey.Equals("editable"))
					this.mto = (bool)value;
				else if (lowerkey.Equals("selected"))
					this.mtp = (bool)value;
				else if (lowerkey.Equals("template"))
					this.mtq = (_3S.ElreVia.IntegratedVisu.__Generated.visuelems.Cell)value;
				else if (lowerkey.Equals("rowcount"))
					this.mtr = System.Convert.ToInt16(value);
				else if (lowerkey.Equals("columntype"))
					this.mts = System.Convert.ToInt16(value);
				else if (lowerkey.Equals("m_arrcells"))
					this.mtt = (_3S.ElreVia.IntegratedVisu.__Generated.visuelems.Cell[])value;
				else if (lowerkey.Equals("m_icountcells"))
					this.mtu = System.Convert.ToInt16(value);
				else if (lowerkey.Equals("m_arrvisufbanalyzetextvars"))
					this.mtv = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.CellTextVariable[])value;
				else if (lowerkey.Equals("m_iarrayindex"))
					this.mtw = System.Convert.ToInt16(value);
			}
			catch (Exception e)
			{
				// The exception is reported on the console and not rethrown, so callers cannot
				// tell a failed assignment from a successful one.
				Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
				Console.WriteLine(e.StackTrace);
			}
		}
		
		/// <summary>
		/// Uses the same key set as SetValueGeneric. Value-type fields come back boxed, while Cell
		/// and array fields come back by reference, so a caller can change them in place. This
		/// method has no try block, so a null key throws NullReferenceException to the caller.
		/// </summary>
		public object GetValueGeneric(string key)
		{
			object value = null;
			string lowerkey = key.ToLowerInvariant();
			if (lowerkey.Equals("title.pstcolumntitle"))
				value = Title.mwq;
			else if (lowerkey.Equals("title.stextid"))
				value = Title.jwq;
			else if (lowerkey.Equals("textalignment"))
				value = TextAlignment;
			else if (lowerkey.Equals("usetemplate"))
				value = UseTemplate;
			else if (lowerkey.Equals("m_scolumnvariable"))
				value = mtl;
			else if (lowerkey.Equals("width"))
				value = bye;
			else if (lowerkey.Equals("m_bbitmapcolumn"))
				value = mtm;
			else if (lowerkey.Equals("bitmapconfiguration.drawmode"))
				value = mtn.mqn;
			else if (lowerkey.Equals("bitmapconfiguration.m_btransparent"))
				value = mtn.bbw;
			else if (lowerkey.Equals("bitmapconfiguration.m_dwtransparentcolor"))
				value = mtn.bbx;
			else if (lowerkey.Equals("editable"))
				value = mto;
			else if (lowerkey.Equals("selected"))
				value = mtp;
			else if (lowerkey.Equals("template"))
				value = mtq;
			else if (lowerkey.Equals("rowcount"))
				value = mtr;
			else if (lowerkey.Equals("columntype"))
				value = mts;
			else if (lowerkey.Equals("m_arrcells"))
				value = mtt;
			else if (lowerkey.Equals("m_icountcells"))
				value = mtu;
			else if (lowerkey.Equals("m_arrvisufbanalyzetextvars"))
				value = mtv;
			else if (lowerkey.Equals("m_iarrayindex"))
				value = mtw;
			// Stays null when no key matched.
			return value;
		}	
		/// <summary>
		/// Ignores both flags and reinitializes everything through __init, including the base
		/// fields via base.__init. Always returns false.
		/// </summary>
		public override bool ResetState(bool keepRetain, bool isInitial, IGlobalContext GlobalContext) 
		{
			__init(GlobalContext);
			bool result = false;	// BOOL;
			return result;
		}
		/// <summary>
		/// Always reports not dirty, whatever the field values.
		/// </summary>
		public override bool IsDirty(bool isInitial, IGlobalContext GlobalContext) 
		{
			bool result = false;	// BOOL;
			return result;
		}
		/// <summary>
		/// Returns GridSource as stored, including null when no grid was set.
		/// </summary>
		public override TableGrid GetGrid(IGlobalContext GlobalContext) 
		{
			TableGrid result = null;
			TableGrid _retvalTOREMOVE = null;
			_retvalTOREMOVE = GridSource;
			result = _retvalTOREMOVE;
			return result;
		}
		/// <summary>
		/// Always false, so this column never reports itself focusable.
		/// </summary>
		public override bool IsFocusable(IGlobalContext GlobalContext) 
		{
			bool result = false;	// BOOL;
			bool _retvalTOREMOVE = false;	// BOOL;
			_retvalTOREMOVE = false;
			result = _retvalTOREMOVE;
			return result;
		}
		/// <summary>
		/// The index goes straight into the array from GetCells. It must lie within that array's
		/// length, which can differ from GetCellCount, or an IndexOutOfRangeException results.
		/// </summary>
		public virtual _3S.ElreVia.VisuGenerated.IVisualElementIEC GetCell(short index, IGlobalContext GlobalContext) 
		{
			_3S.ElreVia.VisuGenerated.IVisualElementIEC result = null;
			Cell[] _retvalTOREMOVE = null;
			_retvalTOREMOVE = GetCells(GlobalContext);
			result = _retvalTOREMOVE[(int)index];
			return result;
		}		
		/// <summary>
		/// Uses the same condition as GetCells, so the count and the array always come from the
		/// same source. Change both methods together.
		/// </summary>
		public override short GetCellCount(IGlobalContext GlobalContext) 
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			short result = 0;	// INT;
			short _retvalTOREMOVE = 0;	// INT;
			if (GridSource != _context.Visuelembase.E.yd && GridSource.mfp)
			{
				_retvalTOREMOVE = GridSource.mfr;
			}
			else
			{
				_retvalTOREMOVE = mtu;
			}
			result = _retvalTOREMOVE;
			return result;
		}
		/// <summary>
		/// Runs the base initialization, then keeps the visualisation in amm. Returns false
		/// whatever the base call returned.
		/// </summary>
		public override bool Initialize(_3S.ElreVia.VisuGenerated.IVisualisationIEC visualisation, long left, long top, long right, long bottom, bool firstOption, bool secondOption, IGlobalContext GlobalContext) 
		{
			bool result = false;	// BOOL;
			base.Initialize(visualisation, left, top, right, bottom, firstOption, secondOption, GlobalContext);
			amm = visualisation;
			return result;
		}
		/// <summary>
		/// The result can only be true when msg differs from E.yd and msg.lmj is 2. For example,
		/// with row 3, msg.lne returning 3, msg.lmv true and lmj 2, the cell is active; with lmj 1
		/// it is not.
		/// </summary>
		public override bool IsCellActive(short row, IGlobalContext GlobalContext) 
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			bool result = false;	// BOOL;
			bool _retvalTOREMOVE = false;	// BOOL;
			bool bOnMouseDown = false;	// BOOL;
			bool bRowIn = false;	// BOOL;
			if (!(msg == _context.Visuelembase.E.yd))
			{
				// == binds tighter than &, so this is (row == lne) & lmv. The non-short-circuit &
				// calls msg.lmv on every path.
				bOnMouseDown = row == msg.lne(GlobalContext) & msg.lmv(GlobalContext);
				bRowIn = msh == msg.lnf(GlobalContext) & msg.lmw(GlobalContext);
				if (msg.lmj == 2)
				{
					_retvalTOREMOVE = bOnMouseDown;
				}
			}
			result = _retvalTOREMOVE;
			return result;
		}
		/// <summary>
		/// Writes values into the given cell for one row and always returns false. cell.bae.agv.qv
		/// comes from msk or jrs.qv, and agp depends on whether the row is active. When msl is set,
		/// rows alternate, for example row 4 takes msi and row 5 takes msj. Each &amp; 4294967295
		/// keeps only the low 32 bits, so 0x1000000FF becomes 0xFF.
		/// </summary>
		public override bool FillCell(short row, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.CellTextVariable textVariable, Cell cell, IGlobalContext GlobalContext) 
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			bool result = false;	// BOOL;
			if (msl)
			{
				cell.bae.agv.qv = msk & 4294967295;
			}
			else
			{
				cell.bae.agv.qv = jrs.qv & 4294967295;
			}
			// Starts at 1 and changes only for an active row whose msg.lmq flag is set.
			cell.hzp.vi = (short)1;	// INT;
			if (IsCellActive(row, GlobalContext))
			{
				cell.bae.agv.agp = msg.lmh & 4294967295;
				if (msg.lmq)
				{
					cell.hzp.vi = _context.Visuelemswincontrols.Lpy.lqw;
				}
			}
			else
			{
				if (msl)
				{
					// In C#, -3 % 2 is -1, so negative odd rows also land in the msj branch.
					if (row % 2 == 0)
					{
						cell.bae.agv.agp = msi & 4294967295;
					}
					else
					{
						cell.bae.agv.agp = msj & 4294967295;
					}
				}
				else
				{
					cell.bae.agv.agp = jrs.agp & 4294967295;
				}
			}
			// The cell receives the msd object itself. Setting Kind below therefore also changes
			// msd, and every cell filled by this column shares that object.
			cell.hzt = msd;
			// The flag _context.Visuelembase.Ct.zm decides whether mrn or mrm supplies hzs.np.
			if (_context.Visuelembase.Ct.zm)
			{
				cell.hzs.np = mrn.value;
			}
			else
			{
				cell.hzs.np = mrm.value;
			}
			cell.hzq = mrl.value;
			cell.hzt.Kind = TextAlignment;
			// textVariable must be an ElementRenderState instance, or this cast throws
			// InvalidCastException.
			cell.hzy = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementRenderState)textVariable;
			// mts goes through INT_TO_UINT, then Visu_FctGetVisuType, then INT_TO_DWORD, and is
			// masked to 32 bits.
			cell.hzy.es = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(_context.Visuelembase.Visu_FctGetVisuType(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(mts), GlobalContext)) & 4294967295;
			cell.hzy.eu = 1;
			cell.hzy.ckz(mrk, GlobalContext);
			return result;
		}
		public override short GetTextAlignment(IGlobalContext GlobalContext)
		{
			short result = 0;	// INT;
			result = TextAlignment;
			return result;
		}
		/// <summary>
		/// Always returns null, so no title area is reported.
		/// </summary>
		public override ElementLayout GetTitleArea(IGlobalContext GlobalContext) 
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			ElementLayout result = null;
			ElementLayout _retvalTOREMOVE = null;
			_retvalTOREMOVE = null;
			result = _retvalTOREMOVE;
			return result;
		}
		/// <summary>
		/// Stores the reference as given, null included. GetGrid, GetCells and GetCellCount see the
		/// new grid on their next call. Returns false.
		/// </summary>
		public override bool SetGrid(TableGrid grid, IGlobalContext GlobalContext) 
		{
			bool result = false;	// BOOL;
			GridSource = grid;
			return result;
		}
		/// <summary>
		/// Follows the same index rule as GetCell. Returns false when the cell's iad equals E.yd,
		/// otherwise the value of iad.ei.agy.
		/// </summary>
		public virtual bool HasCellText(short index, IGlobalContext GlobalContext) 
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			bool result = false;	// BOOL;
			Cell[] _structReadPtrVar_mlb = null;
			_structReadPtrVar_mlb = GetCells(GlobalContext);
			if (!(_structReadPtrVar_mlb[(int)index].iad == _context.Visuelembase.E.yd))
			{
				result = _structReadPtrVar_mlb[(int)index].iad.ei.agy;
			}
			return result;
		}
		/// <summary>
		/// Intentionally does nothing; there is no state to release here.
		/// </summary>
		public override void Finish(IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Always returns null; no default text style is supplied.
		/// </summary>
		public override _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStruct GetDefaultStyle(IGlobalContext GlobalContext) 
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStruct result = null;
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStruct _retvalTOREMOVE = null;
			_retvalTOREMOVE = null;
			result = _retvalTOREMOVE;
			return result;
		}
		/// <summary>
		/// Returns the grid's or this column's array itself, not a copy, so changes through it
		/// alter the source.
		/// </summary>
		public override _3S.ElreVia.IntegratedVisu.__Generated.visuelems.Cell[] GetCells(IGlobalContext GlobalContext) 
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			_3S.ElreVia.IntegratedVisu.__Generated.visuelems.Cell[] result = null;
			_3S.ElreVia.IntegratedVisu.__Generated.visuelems.Cell[] _retvalTOREMOVE = null;
			if (GridSource != _context.Visuelembase.E.yd && GridSource.mfp)
			{
				_retvalTOREMOVE = GridSource.mfq;
			}
			else
			{
				_retvalTOREMOVE = mtt;
			}
			result = _retvalTOREMOVE;
			return result;
		}
	}
}
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	/// <summary>
	/// A table row that adds lock state, IsLocked and LockLevel, both reset by __init, to
	/// TableRowBase.
	/// </summary>
	public class TableRowElement : TableRowBase
	{
		public bool IsLocked;	// BOOL;
		public short LockLevel;	// INT;
		
		
		public TableRowElement(IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			ResetState(false, false, GlobalContext);
		}
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			IsLocked = false;	// BOOL;
			LockLevel = 0;
		}
		public override Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			TableRowElement _copy = new TableRowElement(GlobalContext);
			_copy.__MOVE(this, GlobalContext);
			return _copy;
		}
		/// <summary>
		/// nin, nio and niy become independent deep copies, and the other base fields are assigned
		/// directly. ebn and ebo are copied into the target's existing arrays, so those arrays must
		/// already exist.
		/// </summary>
		public override void __MOVE(Object obj, IGlobalContext GlobalContext)
		{
			TableRowElement source = (TableRowElement)obj;
			nii = source.nii;
			nij = source.nij;
			nik = source.nik;
			nil = source.nil;
			nim = source.nim;
			nin = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBaseDrzHandler)source.nin.__getDeepCopy(GlobalContext);
			nio = (CellContent)source.nio.__getDeepCopy(GlobalContext);
			niw = source.niw;
			nix = source.nix;
			niy = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.ElementHandle)source.niy.__getDeepCopy(GlobalContext);
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.ebn, ebn, GlobalContext);
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.ebo, ebo, GlobalContext);
			IsLocked = source.IsLocked;
			LockLevel = source.LockLevel;
		}	
		public virtual bool ResetState(bool keepRetain, bool isInitial, IGlobalContext GlobalContext) 
		{
			__init(GlobalContext);
			bool result = false;	// BOOL;
			return result;
		}
	}
}
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	/// <summary>
	/// Pairs an Index with a TextStruct. __init points Reference at the shared object
	/// _context.Visuelembase.Ct.zj rather than a new one.
	/// </summary>
	public class TableElementReference
	{
		public short Index;	// INT;
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStruct Reference;
		
		
		public TableElementReference(IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			ResetState(false, false, GlobalContext);
		}
		virtual public void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			Index = 0;	// INT;
			Reference = _context.Visuelembase.Ct.zj;
		}
		virtual public Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			TableElementReference _copy = new TableElementReference(GlobalContext);
			_copy.__MOVE(this, GlobalContext);
			return _copy;
		}
		virtual public void __MOVE(Object obj, IGlobalContext GlobalContext)
		{
			TableElementReference source = (TableElementReference)obj;
			Index = source.Index;
			// Copies the reference only, so source and copy keep pointing to the same TextStruct.
			Reference = source.Reference;
		}	
		virtual public bool ResetState(bool keepRetain, bool isInitial, IGlobalContext GlobalContext) 
		{
			__init(GlobalContext);
			bool result = false;	// BOOL;
			return result;
		}
	}
}
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
	/// <summary>
	/// Holds fixed settings for text editing. 10, 13 and 32 are the ASCII codes for line feed,
	/// carriage return and space. ColorMask 16777215 is 0xFFFFFF, which keeps the low 24 bits of a
	/// value.
	/// </summary>
	public class TextEditorSettings
	{
		public short LineFeedChar;	// INT := 10;
		public short CarriageReturnChar;	// INT := 13;
		public short SpaceChar;	// INT := 32;
		public short TabSize;	// INT := 4;
		public long ColorMask;	// DWORD := 16777215;
		public short IndentSize;	// INT := 4;
		
		
		/// <summary>
		/// Unlike the other types in this file, defaults are set directly here rather than through
		/// ResetState and __init.
		/// </summary>
		public TextEditorSettings(IGlobalContext GlobalContext)
		{
			LineFeedChar = 10;	// INT := 10;
			CarriageReturnChar = 13;	// INT := 13;
			SpaceChar = 32;	// INT := 32;
			TabSize = 4;	// INT := 4;
			ColorMask = 16777215;	// DWORD := 16777215;
			IndentSize = 4;	// INT := 4;
		}
		/// <summary>
		/// Only casts the context and does not restore the defaults, so calling it leaves all
		/// current values unchanged.
		/// </summary>
		public void __Init(IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
		}

	}
}
