/*
 * Keeps the per-axis minimum and maximum of two sample tables and hands them to an axis-system
 * object, with an enabled flag (amk) and a repaint flag (hfh) around that work. Initialize must
 * run first: it stores the config and the axis system, enables the element and reserves two slots
 * in each bound list. FillData then scans every row and column of both tables, narrows the bounds
 * and passes them to gvx.hbg. Paint clears hfh, and the state-changing methods raise it again.
 * __MOVE shares the config, axis system and tables by reference with the source, but replaces the
 * bound lists with copies.
 */
#pragma warning disable 109
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using System.Linq;
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
public class Acj : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Ack, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Acl  {
	public System.Int64 hfg;
	/// <summary>
	/// Repaint flag. Initialize, EditProperties, FillData, gxr, hfe and alb set it; Paint and
	/// __init clear it.
	/// </summary>
	public bool hfh;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.He gvx;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Adx hfi;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk hfj;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk hfk;
	/// <summary>
	/// hfl holds the minimums, with index 0 from the hfj table and index 1 from the hfk table; hfm
	/// holds the maximums in the same layout.
	/// </summary>
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList hfl;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList hfm;
	/// <summary>
	/// Enabled flag returned by hfd. Initialize, alb and hes set it, and __init resets it to false.
	/// </summary>
	public bool amk;
	public Acj(IGlobalContext GlobalContext) {
		__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		arm(false,false,GlobalContext);
	}
	
	
	public virtual void __init(IGlobalContext GlobalContext){
		__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		hfg = 0L;
		hfh = false;
		gvx = null;
		hfi = null;
		hfj = null;
		hfk = null;
		hfl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList(GlobalContext);
		hfm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList(GlobalContext);
		amk = false;
	}
	
	public virtual object __getDeepCopy(IGlobalContext GlobalContext){
		__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Acj result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Acj(GlobalContext);
		result.__MOVE((Acj)(this),GlobalContext);
		return result;
	}

	/// <summary>
	/// gvx, hfi, hfj and hfk are assigned by reference, so the copy and the source share those
	/// objects. hfl and hfm are replaced by RealList.__getDeepCopy results instead.
	/// </summary>
	public virtual void __MOVE(System.Object obj,IGlobalContext GlobalContext){
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Acj __in = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Acj)obj;
		hfg = __in.hfg;
		hfh = __in.hfh;
		gvx = __in.gvx;
		hfi = __in.hfi;
		hfj = __in.hfj;
		hfk = __in.hfk;
		hfl = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList)__in.hfl.__getDeepCopy(GlobalContext);
		hfm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList)__in.hfm.__getDeepCopy(GlobalContext);
		amk = __in.amk;
	}
	
	public virtual bool arm(bool bez, bool baj, IGlobalContext GlobalContext) {
		__init(GlobalContext);
		bool arm = false;
		return arm;
	}
	
	//<summary>paints the element</summary>
	//<param name="qo">drawing engine of this element</param>
	//<param name="qp">instance of referenced samples</param>
	//<param name="her">the time span of trace data that will be shown</param>
	public virtual bool Paint( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo,  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp,  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Ach her,IGlobalContext GlobalContext) {
		bool Paint = false;
		if (amk == false || hfh == false || hfi.hew == Adp.Adq) {
			Paint = false;
		}
		// Clearing hfh here pairs with the methods that raise it, so hfh marks a change since the
		// last Paint.
		hfh = false;
		Paint = true;
		return Paint;
	}
	
	//<summary>returns whether the element is enabled</summary>
	public virtual bool hfd(IGlobalContext GlobalContext)
	{
		bool hfd = false;
		System.Boolean __Result= false;
		__Result = (bool)amk;
		hfd = __Result;
		return hfd;
	}
	
	//<summary>Gets the config.</summary>
	//<returns>The config.</returns>
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Adx gwe(IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Adx gwe = null;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Adx __Result = null;
		// Returns the stored config reference itself, not a copy, so edits through it act on this
		// element's config.
		__Result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Adx)hfi;
		gwe = __Result;
		return gwe;
	}
	
	//<summary>Sets a new config and marks the element for repainting.</summary>
	//<param name="het">the new config</param>
	//<returns>true</returns>
	public virtual bool EditProperties( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Adx het, IGlobalContext GlobalContext)
	{
		bool EditProperties = false;
		// Stores het by reference and raises hfh so the next Paint follows the change; always
		// returns true.
		hfh = true;
		hfi = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Adx)het;
		EditProperties = true;
		return EditProperties;
	}
	
	//<summary>Enables/disables display of elements</summary>
	//<param name="gwd">true if element shall be enabled</param>
	//<param name="GlobalContext">.</param>
	public virtual bool hes(bool gwd, IGlobalContext GlobalContext) {
		bool hes = false;
		// Only amk changes here. Unlike alb, hfh is left as it is, and the result is always false.
		amk = gwd;
		return hes;
	}
	
	/// <summary>
	/// hfn, arn and Dispose do nothing and return false.
	/// </summary>
	public virtual bool hfn( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.ArrayDataSource hdd, IGlobalContext GlobalContext) {
		bool hfn = false;
		return hfn;
	}
	
	public virtual bool arn(bool baj, IGlobalContext GlobalContext) {
		bool arn = false;
		return arn;
	}
	
	//<summary>Initializes the element-specific variables with given values.</summary>
	//<param name="hfu">.</param>
	//<param name="het">.</param>
	//<param name="her">.</param>
	//<param name="GlobalContext">.</param>
	public virtual bool Initialize( PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisu_FbAxisSystem hfu,  PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisu_FbGraphTypeConfig het,  PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisu_FbPlotLib her, IGlobalContext GlobalContext)  {
		bool Initialize = false;
		amk = true;
		// The interface arguments are cast to the concrete Adx and He types, so an object of
		// another implementing class throws InvalidCastException here. her is not used, and
		// Initialize stays false, so the method returns false.
		hfi = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Adx)het;
		gvx = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.He)hfu;
		hfh = true;
		// Two slots per list, index 0 for the hfj side and index 1 for the hfk side. FillData
		// writes exactly these two indexes with SetReal.
		hfl.Reserve((2L),GlobalContext);
		hfm.Reserve((2L),GlobalContext);
		return Initialize;
	}
	
	//<summary>Determines the minimum and maximum values of the data tables and provides them to the axis system.</summary>
	//<param name="her">.</param>
	public virtual bool FillData( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk hep,  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk heq,  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Ach her, IGlobalContext GlobalContext) {
		__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		bool FillData = false;
		System.Int64 __Counter= 0;
		System.Int64 __Counter0= 0;
		System.Int32 iEvalMax = 0;
		System.Int32 iEvalNum = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList _lRowX = null;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList _lRowY = null;
		System.Single _lData = 0;
		System.Single _lDataX = 0;
		System.Single _lDataY = 0;
		System.Single _lDataXY = 0;
		System.Single fEvalNum = 0;
		hfj = hep;
		hfk = heq;
		// An empty table leaves the bounds and the axis system untouched and reports false; the
		// reads of element 0,0 below need a first sample in each table.
		if (hfj.GetCount(GlobalContext) == 0 || hfk.GetCount(GlobalContext) == 0) {
			FillData = false;
			return FillData;
		}
		// Both bound lists are seeded with element (0,0) of each table, so the bounds start from a
		// real sample rather than zero. For example, seeds of 3 (hfj) and 2 (hfk) give hfl = hfm =
		// [3, 2].
		hfm.SetReal(0L,(System.Single)hfj.GetValue(0L,0L,GlobalContext),GlobalContext);
		hfm.SetReal(1L,(System.Single)hfk.GetValue(0L,0L,GlobalContext),GlobalContext);
		hfl.SetReal(0L,(System.Single)hfj.GetValue(0L,0L,GlobalContext),GlobalContext);
		hfl.SetReal(1L,(System.Single)hfk.GetValue(0L,0L,GlobalContext),GlobalContext);
		__Counter = 0L;
		// Rows run from 0 to the larger of the two row counts minus one. The & 0xffffffff on each
		// increment keeps both counters within the 32-bit unsigned range.
		while (!(__Counter > __ConversionFunctions.DINT_TO_UDINT(System.Math.Max(hfj.GetCount(GlobalContext), hfk.GetCount(GlobalContext))) - 1L)) {
			_lRowX = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList)(  (hfj.bco(__Counter,GlobalContext)));
			_lRowY = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList)(  (hfk.bco(__Counter,GlobalContext)));
			// When the row index is past one table's count, both lengths come from the other
			// table's row, and the guards below skip the missing table, so a row past a table's
			// end is never read. Example: hfj rows [[3,1],[5]] and hfk rows [[2,8,4]]. Row 0 gives
			// lengths 2 and 3 and column index 0..2; row 1 gives 1 and 1, taken from hfj only. The
			// result is hfl = [1, 2] and hfm = [5, 8].
			iEvalMax = (Int32)((__Counter < __ConversionFunctions.DINT_TO_UDINT(hfj.GetCount(GlobalContext))) ?   _lRowX.GetCount(GlobalContext) :   _lRowY.GetCount(GlobalContext));
			iEvalNum = (Int32)((__Counter < __ConversionFunctions.DINT_TO_UDINT(hfk.GetCount(GlobalContext))) ?   _lRowY.GetCount(GlobalContext) :   _lRowX.GetCount(GlobalContext));
			__Counter0 = 0L;
			while (!(__Counter0 > __ConversionFunctions.DINT_TO_UDINT(System.Math.Max(iEvalMax, iEvalNum)) - 1L)) {
				// Each block checks that the row exists in its table and then that the column
				// exists in that row, because rows may differ in length and the inner loop runs to
				// the longer one.
				if (__Counter < __ConversionFunctions.DINT_TO_UDINT(hfj.GetCount(GlobalContext)) && __Counter0 < __ConversionFunctions.DINT_TO_UDINT( _lRowX.GetCount(GlobalContext))) {
					_lData = (System.Single)(((float)( hfj.GetValue(__Counter,__Counter0,GlobalContext))));
					_lDataX = (System.Single)((float)(( hfl.GetValue(0L,GlobalContext))));
					hfl.SetReal(0L,(System.Single)(((float)( _lData < _lDataX ?  _lData :  _lDataX))),GlobalContext);
					_lData = (System.Single)(((float)( hfj.GetValue(__Counter,__Counter0,GlobalContext))));
					_lDataY = (System.Single)((float)(( hfm.GetValue(0L,GlobalContext))));
					hfm.SetReal(0L,(System.Single)(((float)( _lData > _lDataY ?  _lData :  _lDataY))),GlobalContext);
				}
				if (__Counter < __ConversionFunctions.DINT_TO_UDINT(hfk.GetCount(GlobalContext)) && __Counter0 < __ConversionFunctions.DINT_TO_UDINT( _lRowY.GetCount(GlobalContext))) {
					_lData = (System.Single)(((float)( hfk.GetValue(__Counter,__Counter0,GlobalContext))));
					_lDataXY = (System.Single)((float)(( hfl.GetValue(1L,GlobalContext))));
					hfl.SetReal(1L,(System.Single)(((float)( _lData < _lDataXY ?  _lData :  _lDataXY))),GlobalContext);
					_lData = (System.Single)(((float)( hfk.GetValue(__Counter,__Counter0,GlobalContext))));
					_lDataXY = (System.Single)((float)(( hfm.GetValue(1L,GlobalContext))));
					hfm.SetReal(1L,(System.Single)(((float)( _lData > _lDataXY ?  _lData :  _lDataXY))),GlobalContext);
				}
				__Counter0 = (__Counter0 + 1L)  & 0xffffffffL;
			}
			__Counter = (__Counter + 1L)  & 0xffffffffL;
		}
		hfh = true;
		// hfh is raised before the bounds are handed on. gvx.hbg receives both lists unless gvx is
		// the very object Constants2.NullObject.
		if (!( ReferenceEquals(gvx, __globalContext.Visuelembase.Constants2.NullObject))) { gvx.hbg((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList)(hfl),(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList)(hfm),GlobalContext); }
		FillData = true;
		return FillData;
	}
	
	//<summary>Updates the element images.</summary>
	//<param name="GlobalContext">.</param>
	public virtual bool gxr(IGlobalContext GlobalContext) {
		bool gxr = false;
		// Only marks the element for repainting; returns false.
		hfh = true;
		return gxr;
	}
	
	//<param name="hep">lower left point</param>
	//<param name="heq">upper right point</param>
	public virtual bool hfe( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList hep,  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList heq, IGlobalContext GlobalContext) {
		bool hfe = false;
		// The deep copies replace only the local parameters, so neither the caller's lists nor
		// this element's fields change. The call raises hfh and returns true.
		hep = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList)hep.__getDeepCopy(GlobalContext);
		heq = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList)heq.__getDeepCopy(GlobalContext);
		hfh = true;
		hfe = true;
		return hfe;
	}
	
	//<summary>Enables the element.</summary>
	//<param name="GlobalContext">.</param>
	public virtual void alb(IGlobalContext GlobalContext) {
		// Enables the element and marks it for repaint in one step, where hes sets only amk.
		amk = true;
		hfh = true;
	}
	
	public virtual bool Dispose(IGlobalContext GlobalContext) {
		bool Dispose = false;
		return Dispose;
	}
	
	//<summary>Gets the current converted bounds in draw coordinates of this element instance.</summary>
	//<returns>The current converted bounds of this element.</returns>
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.He  bcc(IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.He bcc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.He(GlobalContext);
		// The He allocated on the line before is replaced by a deep copy of gvx, so the caller
		// gets its own object. gvx must have been set, because a null gvx throws
		// NullReferenceException here.
		bcc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.He)gvx.__getDeepCopy(GlobalContext);
		return bcc;
	}
	
	//<summary>Gets the converted bounds pointer in draw coordinates of this element instance.</summary>
	//<returns>The current converted bounds of this element.</returns>
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.He  hft(IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.He hft =  null;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.He __Result = null;
		// Unlike bcc, this returns gvx itself, so changes made through the result act on the He
		// that Initialize stored.
		__Result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.He)gvx;
		hft = __Result;
		return hft;
	}
}
}
#pragma warning restore 109
