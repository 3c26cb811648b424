/*
 * Fills and reports the state of a visual element derived from Apq. A host passes a Hashtable
 * keyed by long IDs to SetValuesGeneric, which writes each present entry into a field of this
 * element or of one of its nested parts. CreateAnimationInstances can first create the ggz part
 * that one of those writes needs. __init, reached from the constructor through arm, runs the base
 * setup and then creates kce, whose text jze returns. __MOVE and __getDeepCopy copy the whole
 * element, while SetErrorState and SetErrorText record an error code and message.
 */
using System;
using _3S.ElreVia;
using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter;
using _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
	public class Asm : Apq,_3S.ElreVia.VisuGenerated.IVisualElementIECGenericAccess
	{
		/// <summary>
		/// ejd and eje hold the last code and text given to SetErrorState and SetErrorText,
		/// starting at 0 and "???".
		/// </summary>
		protected long ejd = 0;
		protected String eje = "???";
		/// <summary>
		/// Holds the text that jze returns and that the first key in SetValuesGeneric sets; each
		/// __init creates it anew.
		/// </summary>
		public Asn kce;
		
		public Asm(IGlobalContext GlobalContext):base(GlobalContext){
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Base setup runs first, then kce is replaced with a fresh Asn, so any earlier text is
		/// dropped.
		/// </summary>
		public override void __init(IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			this.kce = new Asn(GlobalContext);
		}
		
		public override object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			// Built through the context constructor so that arm and __init run before __MOVE
			// overwrites the members.
			Asm varCopy = new Asm(GlobalContext);
			varCopy.__MOVE(this, GlobalContext);
			return varCopy;
		}
		
		/// <summary>
		/// rhs must be an Asm, or the cast throws InvalidCastException. Plain values are copied by
		/// assignment, and gqa, gqb and flx are moved into this element's existing objects. The
		/// rest come from __getDeepCopy casts, so those nested parts are new objects in each copy.
		/// </summary>
		public override void __MOVE(object obj, IGlobalContext GlobalContext) {
			Asm rhs = (Asm)obj;
			this.axi = rhs.axi;
			this.jwg = rhs.jwg;
			this.jwh = rhs.jwh;
			this.aml = rhs.aml;
			this.gqa.__MOVE(rhs.gqa);
			this.gqb.__MOVE(rhs.gqb);
			this.jso = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg)rhs.jso.__getDeepCopy(GlobalContext);
			this.gqc = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg)rhs.gqc.__getDeepCopy(GlobalContext);
			this.gqe = (float)rhs.gqe;
			this.jwi = rhs.jwi;
			this.jwj = rhs.jwj;
			this.fru = rhs.fru;
			this.jwk = rhs.jwk;
			this.jwl = rhs.jwl;
			this.jwm = rhs.jwm;
			this.jwn = rhs.jwn;
			this.jsp = rhs.jsp;
			this.jsq = rhs.jsq;
			this.jwo = (float)rhs.jwo;
			this.jwp = rhs.jwp;
			this.jwq = rhs.jwq;
			this.jwr = rhs.jwr;
			this.jws = rhs.jws;
			this.jwt = rhs.jwt;
			this.jwu = rhs.jwu;
			this.jwv = rhs.jwv;
			this.jww = rhs.jww;
			this.jwx = rhs.jwx;
			this.jwy = rhs.jwy;
			this.jwz = (float)rhs.jwz;
			this.jxa = (float)rhs.jxa;
			this.jxb = rhs.jxb;
			this.jxc = rhs.jxc;
			this.jxd = rhs.jxd;
			this.jxe = rhs.jxe;
			this.jxf = rhs.jxf;
			this.jxg = rhs.jxg;
			this.jxh = rhs.jxh;
			this.jxi = rhs.jxi;
			this.aph = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.En)rhs.aph.__getDeepCopy(GlobalContext);
			this.ami = rhs.ami;
			this.amh = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)rhs.amh.__getDeepCopy(GlobalContext);
			this.gqd = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ap)rhs.gqd.__getDeepCopy(GlobalContext);
			this.amj = rhs.amj;
			this.amm = rhs.amm;
			this.amn = rhs.amn;
			this.jtc = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)rhs.jtc.__getDeepCopy(GlobalContext);
			this.jxj = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)rhs.jxj.__getDeepCopy(GlobalContext);
			this.jxk = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)rhs.jxk.__getDeepCopy(GlobalContext);
			this.jxl = rhs.jxl;
			this.jxm = (Apr)rhs.jxm.__getDeepCopy(GlobalContext);
			this.jxp = rhs.jxp;
			this.flx.__MOVE(rhs.flx);
			this.jxq = rhs.jxq;
			this.jxr = rhs.jxr;
			this.jxu = rhs.jxu;
			this.amo = rhs.amo;
			this.ggz = rhs.ggz;
			this.afi = rhs.afi;
			this.amg = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)rhs.amg.__getDeepCopy(GlobalContext);
			this.bad = (Apu)rhs.bad.__getDeepCopy(GlobalContext);
			this.grl = (Apr)rhs.grl.__getDeepCopy(GlobalContext);
			this.jtl = (Apb)rhs.jtl.__getDeepCopy(GlobalContext);
			this.jyd = (Aqd)rhs.jyd.__getDeepCopy(GlobalContext);
			this.egq = (Aqe)rhs.egq.__getDeepCopy(GlobalContext);
			this.kce = (Asn)rhs.kce.__getDeepCopy(GlobalContext);
		}
		
		
		/// <summary>
		/// Each key is a boxed long, and Hashtable compares keys with Equals, so an entry stored
		/// under an int of the same number is not found. Absent keys leave their field unchanged.
		/// Present values are converted to the field's type: Convert.ToInt16 turns 12.6 into 13 and
		/// null into 0, while 40000 throws OverflowException.
		/// </summary>
		public virtual void SetValuesGeneric(System.Collections.Hashtable values) {
			object key = null;
			object value = null;
			// One try covers every key, so the first failing entry ends the whole update. Fields
			// written before it keep their new values, all later keys are skipped, and only the
			// key, value and stack trace are printed.
			try {
				key = 0xF2292DAAL;
				if(values.ContainsKey(key)){
					value = values[key];
					// The value must be an actual string; any other type throws
					// InvalidCastException here.
					this.kce.kcf = new __IecString((string)value);
				}
				key = 0x21D0B0L;
				if(values.ContainsKey(key)){
					value = values[key];
					// If ggz is still null, this write throws and the rest of the update is
					// skipped. CreateAnimationInstances creates ggz when this same key is present,
					// so calling it first gives the write a target.
					this.ggz.jya = System.Convert.ToSingle(value);
				}
				key = 0xD3920BBDL;
				if(values.ContainsKey(key)){
					value = values[key];
					this.afi = System.Convert.ToInt16(value);
				}
				key = 0x624BB169L;
				if(values.ContainsKey(key)){
					value = values[key];
					this.amg.vf = System.Convert.ToInt16(value);
				}
				key = 0x154C81FFL;
				if(values.ContainsKey(key)){
					value = values[key];
					this.amg.vg = System.Convert.ToInt16(value);
				}
				key = 0x905D7C34L;
				if(values.ContainsKey(key)){
					value = values[key];
					this.amg.uc = System.Convert.ToInt16(value);
				}
				key = 0x7F346BDAL;
				if(values.ContainsKey(key)){
					value = values[key];
					this.amg.ud = System.Convert.ToInt16(value);
				}
				key = 0xDDACED11L;
				if(values.ContainsKey(key)){
					value = values[key];
					this.amg.ahw = System.Convert.ToInt16(value);
				}
				key = 0xB8003FFDL;
				if(values.ContainsKey(key)){
					value = values[key];
					this.bad.jyc = System.Convert.ToInt16(value);
				}
				key = 0x9D67CF6FL;
				if(values.ContainsKey(key)){
					value = values[key];
					this.bad.bbs = System.Convert.ToInt16(value);
				}
				key = 0xDB13A56DL;
				if(values.ContainsKey(key)){
					value = values[key];
					this.bad.bbt = System.Convert.ToInt16(value);
				}
				key = 0xE4F4DB4BL;
				if(values.ContainsKey(key)){
					value = values[key];
					this.bad.bbu = System.Convert.ToInt16(value);
				}
				key = 0x53BCCA73L;
				if(values.ContainsKey(key)){
					value = values[key];
					this.grl.grn = System.Convert.ToSingle(value);
				}
				key = 0xE4B501C2L;
				if(values.ContainsKey(key)){
					value = values[key];
					this.grl.gro = System.Convert.ToSingle(value);
				}
				key = 0xAAE96DC4L;
				if(values.ContainsKey(key)){
					value = values[key];
					this.grl.grp = System.Convert.ToSingle(value);
				}
				key = 0x1A40163BL;
				if(values.ContainsKey(key)){
					value = values[key];
					this.grl.grq = System.Convert.ToSingle(value);
				}
				key = 0x7E05B6CBL;
				if(values.ContainsKey(key)){
					value = values[key];
					this.grl.vi = System.Convert.ToInt16(value);
				}
				key = 0x5B1272D2L;
				if(values.ContainsKey(key)){
					value = values[key];
					this.grl.ane = System.Convert.ToInt64(value);
				}
				key = 0xC144398AL;
				if(values.ContainsKey(key)){
					value = values[key];
					// (bool) unboxes, so the value must be a boxed bool: a string or an int 1
					// throws InvalidCastException, and a null throws NullReferenceException.
					this.grl.jxn = (bool)value;
				}
				key = 0xA90338C1L;
				if(values.ContainsKey(key)){
					value = values[key];
					this.grl.jxo = (bool)value;
				}
				key = 0x90F29E9DL;
				if(values.ContainsKey(key)){
					value = values[key];
					this.jtl.jtm = System.Convert.ToInt16(value);
				}
				key = 0x1EE99FB8L;
				if(values.ContainsKey(key)){
					value = values[key];
					// Stored as a char array through __toCharArray, unlike fiv below, which is
					// wrapped in a new __IecString.
					this.jtl.jtn.jto = __IecString.__toCharArray((string)value);
				}
				key = 0xA3F26B1AL;
				if(values.ContainsKey(key)){
					value = values[key];
					this.jtl.jtn.fiv = new __IecString((string)value);
				}
				key = 0xA6C997F6L;
				if(values.ContainsKey(key)){
					value = values[key];
					this.jtl.rg.aha = new __IecString((string)value);
				}
				key = 0x3827A684L;
				if(values.ContainsKey(key)){
					value = values[key];
					this.jtl.rg.ahb = System.Convert.ToInt16(value);
				}
				key = 0xB640594FL;
				if(values.ContainsKey(key)){
					value = values[key];
					this.jtl.rg.agl = System.Convert.ToInt64(value);
				}
				key = 0xFD4EB81EL;
				if(values.ContainsKey(key)){
					value = values[key];
					this.jtl.rg.ahc = System.Convert.ToInt64(value);
				}
				key = 0xDB13501CL;
				if(values.ContainsKey(key)){
					value = values[key];
					this.jtl.rg.ahd = System.Convert.ToInt64(value);
				}
				key = 0x59726A01L;
				if(values.ContainsKey(key)){
					value = values[key];
					this.jtl.grr.grs = __IecString.__toCharArray((string)value);
				}
				key = 0x25FCE09AL;
				if(values.ContainsKey(key)){
					value = values[key];
					this.jtl.grr.fiv = new __IecString((string)value);
				}
				key = 0x3B3714C8L;
				if(values.ContainsKey(key)){
					value = values[key];
					this.jtl.jtp = System.Convert.ToInt16(value);
				}
				key = 0x2C4C008BL;
				if(values.ContainsKey(key)){
					value = values[key];
					this.jtl.jtq = System.Convert.ToInt16(value);
				}
				key = 0x54E9C2B4L;
				if(values.ContainsKey(key)){
					value = values[key];
					this.jyd.asw = System.Convert.ToInt16(value);
				}
				key = 0x23EEF222L;
				if(values.ContainsKey(key)){
					value = values[key];
					this.jyd.asx = System.Convert.ToInt16(value);
				}
				key = 0x3C7E100FL;
				if(values.ContainsKey(key)){
					value = values[key];
					this.jyd.jye = System.Convert.ToInt16(value);
				}
				key = 0x4B792099L;
				if(values.ContainsKey(key)){
					value = values[key];
					this.jyd.jyf = System.Convert.ToInt16(value);
				}
				key = 0xF075C29EL;
				if(values.ContainsKey(key)){
					value = values[key];
					this.egq.jtr = System.Convert.ToInt64(value);
				}
				key = 0x815BE575L;
				if(values.ContainsKey(key)){
					value = values[key];
					this.egq.jyg = (bool)value;
				}
				key = 0x82BD3EF4L;
				if(values.ContainsKey(key)){
					value = values[key];
					this.egq.qv = System.Convert.ToInt64(value);
				}
				key = 0x96159CF4L;
				if(values.ContainsKey(key)){
					value = values[key];
					this.egq.jyh = (bool)value;
				}
				key = 0x69360D15L;
				if(values.ContainsKey(key)){
					value = values[key];
					this.egq.jyi = (bool)value;
				}
				key = 0x6B1081DDL;
				if(values.ContainsKey(key)){
					value = values[key];
					this.egq.jyj = System.Convert.ToInt16(value);
				}
				key = 0x86FDAD3AL;
				if(values.ContainsKey(key)){
					value = values[key];
					// The value must already be an Apn array; the cast keeps that same array
					// object rather than copying its elements.
					this.egq.jtw.gxr = (Apn[])value;
				}
				key = 0x19D6F1FL;
				if(values.ContainsKey(key)){
					value = values[key];
					this.egq.jtw.gxs = System.Convert.ToInt16(value);
				}
				
			} catch (Exception e) {
				// key and value still hold the entry being processed when the exception was
				// thrown, which identifies the failing ID.
				System.Console.WriteLine("Invalid assignment: id = " + key + ", value = " + value);
				System.Console.WriteLine(e.StackTrace);
			}
		}
		
		/// <summary>
		/// Creates ggz only when the table has the key whose value SetValuesGeneric writes into
		/// ggz.jya and ggz is still null, so an existing ggz keeps its state. Calling this before
		/// SetValuesGeneric on the same table gives that write a target.
		/// </summary>
		public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext) {
			object key = null;
			try {
				key = 0x21D0B0L;
				if(values.ContainsKey(key)){
					if(null == this.ggz){
						this.ggz = new Apt(GlobalContext);
					}
				}
				
			} catch (Exception e) {
				System.Console.WriteLine(e.StackTrace);
			}
		}
		
		/// <summary>
		/// Has no entries to create, so the table is never read and the try block does nothing.
		/// </summary>
		public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext) {
			object key = null;
			try {
				
			} catch (Exception e) {
				System.Console.WriteLine(e.StackTrace);
			}
		}
		
		/// <summary>
		/// These two setters store the given code and message as they are, replacing the defaults
		/// of 0 and "???"; neither value is checked.
		/// </summary>
		public void SetErrorState(long dwError){
			this.ejd = dwError;
		}
		
		public void SetErrorText(string stError){
			this.eje = stError;
		}
		
		/// <summary>
		/// Ignores both flags and returns false after __init, so calling it again replaces kce and
		/// drops its text.
		/// </summary>
		public override bool arm(bool bug, bool baj, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			
			return false;
		}
		
		/// <summary>
		/// Does no work and always returns false, whatever baj is.
		/// </summary>
		public override bool arn(bool baj, IGlobalContext GlobalContext) {
			
			return false;
		}
		
		/// <summary>
		/// Moves kce.kcf into a local text and then into result, so the caller gets an __IecString
		/// object other than kce.kcf itself.
		/// </summary>
		public override __IecString jze(IGlobalContext GlobalContext) {
			__IecString result = new __IecString();
			__IecString text = new __IecString();
			
			text.__MOVE(this.kce.kcf);
			result.__MOVE(text);
			return result;
		}
		
		/// <summary>
		/// Empty override: nothing extra happens for this element when alb runs.
		/// </summary>
		public override void alb(IGlobalContext GlobalContext) {
		}
		

	}
}
