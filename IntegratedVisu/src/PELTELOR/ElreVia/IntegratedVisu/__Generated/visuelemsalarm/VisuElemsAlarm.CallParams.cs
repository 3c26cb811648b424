/*
 * Holds the parameters exchanged with an alarm table element. AlarmTableElementCallParam carries
 * the data block, metadata stub, row cursor, storage counters and paging limits, and refers to an
 * AlarmDisplayOptions with font, color and image settings through pdisplayoptions. Each
 * constructor calls Call, which runs __init to reset fields to defaults and returns false.
 * __getDeepCopy builds a fresh instance and then lets __MOVE copy every field from the source.
 * Interface access goes through Get_/Set_ methods, and several fields have only a getter or only a
 * setter.
 */
using System;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm { 
	public class AlarmTableElementCallParam : PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuStructAlarmTableElementCallParam2 {
		/// <summary>
		/// The cast throws InvalidCastException for any other IGlobalContext implementation; Call
		/// then runs __init so every field except pstdata holds its default before first use.
		/// </summary>
		public  AlarmTableElementCallParam(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext f = (__GlobalContext)GlobalContext; Call (false, false, GlobalContext); }
		public 
			short icalltype;
		public PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock alarmdatablock;
		public short itypeofdata;
		public PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub alarmmetaobjectstub;
		/// <summary>
		/// __init never assigns this array, so it stays null after construction until Set_pstdata
		/// or __MOVE sets it.
		/// </summary>
		public char[] pstdata;
		public AlarmDisplayOptions pdisplayoptions;
		public int dialarmstatetransitioncounter;
		public int dialarmstoragecounter;
		public int dicountrowsinalarmstorage;
		public bool binhistorymode;
		public int dirowid;
		public bool browidvalid;
		public short irowstoskip;
		public short imaxrowstoread;
		public virtual void __init( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) { __GlobalContext f = (__GlobalContext)GlobalContext;
			// Both defaults are read from f.Visuelemsalarm.Abw, so the context passed in must have
			// that object set up or __init throws.
			icalltype = f.Visuelemsalarm.Abw.CallType_1;
			alarmdatablock = null;
			itypeofdata = f.Visuelemsalarm.Abw.DataType_0;
			alarmmetaobjectstub = null;
			pdisplayoptions = null;
			dialarmstatetransitioncounter = 0;
			dialarmstoragecounter = 0;
			dicountrowsinalarmstorage = 0;
			binhistorymode = false;
			dirowid = 0;
			browidvalid = false;
			irowstoskip = 0;
			imaxrowstoread = 0;
		}
		public virtual object __getDeepCopy( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) { __GlobalContext f = (__GlobalContext)GlobalContext;
			// The new instance first gets defaults from its constructor, then __MOVE overwrites
			// all fields; reference fields such as alarmdatablock, pstdata and pdisplayoptions are
			// assigned, not cloned, so the copy shares those objects with the source.
			AlarmTableElementCallParam _copy = new AlarmTableElementCallParam(GlobalContext); _copy.__MOVE(this, GlobalContext); return _copy; }
		public virtual void __MOVE( object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			// A non-matching obj throws InvalidCastException here; a null obj passes the cast and
			// throws NullReferenceException on the next line.
			AlarmTableElementCallParam f = (AlarmTableElementCallParam)obj;
			icalltype = f.icalltype;
			alarmdatablock = f.alarmdatablock;
			itypeofdata = f.itypeofdata;
			alarmmetaobjectstub = f.alarmmetaobjectstub;
			pstdata = f.pstdata;
			pdisplayoptions = f.pdisplayoptions;
			dialarmstatetransitioncounter = f.dialarmstatetransitioncounter;
			dialarmstoragecounter = f.dialarmstoragecounter;
			dicountrowsinalarmstorage = f.dicountrowsinalarmstorage;
			binhistorymode = f.binhistorymode;
			dirowid = f.dirowid;
			browidvalid = f.browidvalid;
			irowstoskip = f.irowstoskip;
			imaxrowstoread = f.imaxrowstoread;
		}
		public virtual bool Call(
		  bool input, //<input>
		  bool output, //<output>
		  PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			// The input and output arguments are ignored; every call resets the fields, discarding
			// values stored earlier through the setters, and always returns false.
			__init(GlobalContext);
			bool result = false;
			return result;
		}
		public short Get_icalltype () { return icalltype; }
		public void Set_alarmdatablock (PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock alarmdatablock) { this.alarmdatablock = alarmdatablock; }
		public PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock Get_alarmdatablock () { return alarmdatablock; }
		public short Get_itypeofdata () { return itypeofdata; }
		public PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub Get_alarmmetaobjectstub () { return alarmmetaobjectstub; }
		public void Set_pstdata (char[] pstdata) { this.pstdata = pstdata; }
		public char[] Get_pstdata () { return pstdata; }
		/// <summary>
		/// The interface argument is cast to the concrete class, so another implementation throws
		/// InvalidCastException, while null is stored as is.
		/// </summary>
		public void Set_pdisplayoptions (PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuStructAlarmDisplayOptions pdisplayoptions) { this.pdisplayoptions = (AlarmDisplayOptions)pdisplayoptions; }
		public PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuStructAlarmDisplayOptions Get_pdisplayoptions () { return pdisplayoptions; }
		public void Set_dialarmstatetransitioncounter (int dialarmstatetransitioncounter) { this.dialarmstatetransitioncounter = dialarmstatetransitioncounter; }
		public void Set_dialarmstoragecounter (int dialarmstoragecounter) { this.dialarmstoragecounter = dialarmstoragecounter; }
		public void Set_dicountrowsinalarmstorage (int dicountrowsinalarmstorage) { this.dicountrowsinalarmstorage = dicountrowsinalarmstorage; }
		public bool Get_binhistorymode () { return binhistorymode; }
		public void Set_dirowid (int dirowid) { this.dirowid = dirowid; }
		public int Get_dirowid () { return dirowid; }
		public void Set_browidvalid (bool browidvalid) { this.browidvalid = browidvalid; }
		public bool Get_browidvalid () { return browidvalid; }
		/// <summary>
		/// irowstoskip and imaxrowstoread have no setter here, so through the interface they read 0
		/// unless the public fields are written directly.
		/// </summary>
		public short Get_irowstoskip () { return irowstoskip; }
		public short Get_imaxrowstoread () { return imaxrowstoread; }
	}
	public class AlarmDisplayOptions : PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuStructAlarmDisplayOptions {
		public  AlarmDisplayOptions(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext f = (__GlobalContext)GlobalContext; Call (false, false, GlobalContext); }
		/// <summary>
		/// The char[256] note is not enforced; any string length is accepted and kept.
		/// </summary>
		public string fontname; /*char[256]*/
		public short fontheight;
		/// <summary>
		/// The dword values live in a long, so Convert.ToUInt32 results widen without sign change;
		/// 16777215 is 0xFFFFFF, the low 24 bits set.
		/// </summary>
		public long fontflags; /*dword*/
		public long fontcolor; /*dword*/
		public long backgroundcolor; /*dword*/
		public string stimageid; /*char[256]*/
		public bool btransparent;
		public long transparentcolor; /*dword*/
		public virtual void __init( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) { __GlobalContext f = (__GlobalContext)GlobalContext;
			fontname = "";
			fontheight = 12;
			fontflags = Convert.ToUInt32(0);
			fontcolor = Convert.ToUInt32(0);
			backgroundcolor = Convert.ToUInt32(16777215);
			stimageid = "";
			btransparent = false;
			transparentcolor = Convert.ToUInt32(16777215);
		}
		public virtual object __getDeepCopy( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) { __GlobalContext f = (__GlobalContext)GlobalContext;
			// All fields of this class are value types or strings, so after __MOVE the copy shares
			// no mutable object with the source.
			AlarmDisplayOptions _copy = new AlarmDisplayOptions(GlobalContext); _copy.__MOVE(this, GlobalContext); return _copy; }
		public virtual void __MOVE( object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			AlarmDisplayOptions f = (AlarmDisplayOptions)obj;
			fontname = f.fontname;
			fontheight = f.fontheight;
			fontflags = f.fontflags;
			fontcolor = f.fontcolor;
			backgroundcolor = f.backgroundcolor;
			stimageid = f.stimageid;
			btransparent = f.btransparent;
			transparentcolor = f.transparentcolor;
		}
		public virtual bool Call(
		  bool input, //<input>
		  bool output, //<output>
		  PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			// As in the other class, Call only restores the defaults from __init and returns
			// false.
			__init(GlobalContext);
			bool result = false;
			return result;
		}
		public void Set_fontname (string fontname) { this.fontname = fontname; /*char[256]*/ }
		public void Set_fontheight (short fontheight) { this.fontheight = fontheight; }
		/// <summary>
		/// No range check is made, so values outside 0 to 4294967295 are stored unchanged.
		/// </summary>
		public void Set_fontflags (long fontflags) { this.fontflags = fontflags; /*dword*/ }
		public void Set_fontcolor (long fontcolor) { this.fontcolor = fontcolor; /*dword*/ }
		public void Set_backgroundcolor (long backgroundcolor) { this.backgroundcolor = backgroundcolor; /*dword*/ }
		public void Set_stimageid (string stimageid) { this.stimageid = stimageid; }
		public void Set_btransparent (bool btransparent) { this.btransparent = btransparent; }
		public void Set_transparentcolor (long transparentcolor) { this.transparentcolor = transparentcolor; /*dword*/ }
	}
}
