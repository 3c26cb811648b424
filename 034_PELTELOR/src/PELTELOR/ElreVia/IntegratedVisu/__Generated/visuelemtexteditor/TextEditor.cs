using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor {
	public class Okw : PELTELOR.ElreVia.ConvertedIECCode.IVariableOwner {
		public short lsj;
		public int okx;
		public int oky;
		public short okz;
		public short ola;
		public short olb;
		public short olc;
		public bool old;
		public long nae;
		public long ole;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots olf;
		public long ogo;
		public long olg;
		public bool olh;
		public long oli;
		public long olj;
		public long olk;
		public long oll;
		public Oga olm;
		public Oga oln;
		public Olp olo;
		public long omb;
		public bool omc;
		public long irh;
		public long omd;
		public long ome;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gl kbk;
		public short omf;
		public float omg;
		public float omh;
		public short omi;
		public long omj;
		public bool omk;
		public bool oml;
		public bool omm;
		public short omn;
		public short omo;
		public Omq omp;
		public bool omx;
		public bool nag;
		public long omy;
		public long omz;
		public long ona;
		public Olt ols;
		public short onb;
		public Ond[] onc;
		public short onk;
		public Onm onl;
		public bool oma;
		public bool onp;
		public Okw (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			arm(false,false,GlobalContext);
		}


		public virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			lsj =  (short)0;
			okx =  (int)0;
			oky =  (int)0;
			okz =  (short)0;
			// ola and olb start at 1 here but at -1 in Olp, so the two types do not share initial
			// values for these members.
			ola =  (short)1;
			olb =  (short)1;
			olc =  (short)0;
			old =  (bool)false;
			nae =  (long)0;
			ole =  (long)0;
			olf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			ogo =  (long)0;
			olg =  (long)0;
			olh =  (bool)false;
			oli =  (long)0;
			olj =  (long)0;
			olk =  (long)0;
			oll =  (long)0;
			olm = new Oga(GlobalContext);
			oln = new Oga(GlobalContext);
			olo = new Olp(GlobalContext);
			omb =  (long)0;
			omc =  (bool)false;
			irh =  (long)0;
			omd =  (long)0;
			ome =  (long)0;
			kbk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gl(GlobalContext);
			omf =  (short)0;
			omg =  (float)0;
			omh =  (float)0;
			omi =  (short)0;
			omj =  (long)0;
			omk =  (bool)false;
			oml =  (bool)false;
			omm =  (bool)false;
			omn =  (short)0;
			omo =  (short)0;
			omp = new Omq(GlobalContext);
			omx =  (bool)false;
			nag =  (bool)false;
			omy =  (long)0;
			omz =  (long)0;
			ona =  (long)0;
			ols = new Olt(GlobalContext);
			onb =  (short)0;
			// Creates a four-element array of Ond. __MOVE copies into this array rather than
			// replacing it.
			onc =PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_37(new int[]{4}, GlobalContext);
			onk =  (short)0;
			onl = new Onm(GlobalContext);
			oma =  (bool)false;
			onp =  (bool)false;
		}


		/// <summary>
		/// A fresh instance is built first so every reference member already exists before __MOVE
		/// overwrites it.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			Okw copy = new Okw(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}


		/// <summary>
		/// Nested structures are copied via __getDeepCopy so the copy shares none of them with
		/// source. onc is copied element-wise into the array this instance already owns, so both
		/// arrays must have the same shape.
		/// </summary>
		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Okw source = (Okw) obj;
			lsj = (short)source.lsj;
			okx = (int)source.okx;
			oky = (int)source.oky;
			okz = (short)source.okz;
			ola = (short)source.ola;
			olb = (short)source.olb;
			olc = (short)source.olc;
			old = (bool)source.old;
			nae = (long)source.nae;
			ole = (long)source.ole;
			olf = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) source.olf.__getDeepCopy(GlobalContext);
			ogo = (long)source.ogo;
			olg = (long)source.olg;
			olh = (bool)source.olh;
			oli = (long)source.oli;
			olj = (long)source.olj;
			olk = (long)source.olk;
			oll = (long)source.oll;
			olm = (Oga) source.olm.__getDeepCopy(GlobalContext);
			oln = (Oga) source.oln.__getDeepCopy(GlobalContext);
			olo = (Olp) source.olo.__getDeepCopy(GlobalContext);
			omb = (long)source.omb;
			omc = (bool)source.omc;
			irh = (long)source.irh;
			omd = (long)source.omd;
			ome = (long)source.ome;
			kbk = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gl) source.kbk.__getDeepCopy(GlobalContext);
			omf = (short)source.omf;
			omg = (float)source.omg;
			omh = (float)source.omh;
			omi = (short)source.omi;
			omj = (long)source.omj;
			omk = (bool)source.omk;
			oml = (bool)source.oml;
			omm = (bool)source.omm;
			omn = (short)source.omn;
			omo = (short)source.omo;
			omp = (Omq) source.omp.__getDeepCopy(GlobalContext);
			omx = (bool)source.omx;
			nag = (bool)source.nag;
			omy = (long)source.omy;
			omz = (long)source.omz;
			ona = (long)source.ona;
			ols = (Olt) source.ols.__getDeepCopy(GlobalContext);
			onb = (short)source.onb;
			__ArrayCopy.__MOVE(source.onc, this.onc, GlobalContext);
			onk = (short)source.onk;
			onl = (Onm) source.onl.__getDeepCopy(GlobalContext);
			oma = (bool)source.oma;
			onp = (bool)source.onp;
		}


		/// <summary>
		/// Resets every field through __init. Both flags are ignored and the result is always
		/// false.
		/// </summary>
		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

		    bool result = false;
			__init(GlobalContext);

			return result;

		}
		/// <summary>
		/// Only the two names below are readable. Any other name, including a differently cased
		/// one, returns 0 without error. stVariable must not be null.
		/// </summary>
		public double GetValueAsDouble (String stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
		
			double retVal = 0;
	
			if(stVariable.Equals("m_ifirstvisiblecolumn")) {
				retVal = lsj;
			} else if(stVariable.Equals("m_difirstvisiblerow")) {
				retVal = okx;
			}
			return retVal;
		}
		/// <summary>
		/// No boolean or string members are exposed by name. Reads give false/null and writes do
		/// nothing.
		/// </summary>
		public bool GetValueAsBoolean (String stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
		
			bool retVal = false;
	
			return retVal;
		}
		public string GetValueAsString (String stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
		
			string retVal = null;
	
			return retVal;
		}
		/// <summary>
		/// Unknown names are ignored. The double is truncated toward zero by the cast, and values
		/// outside the target type's range do not throw in an unchecked context: for example 40000
		/// cast to short gives -25536.
		/// </summary>
		public void WriteValueAsDouble (String stVariable, double value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ){
		
			if(stVariable.Equals("m_ifirstvisiblecolumn")) {
				lsj = (short) value;
			} else if(stVariable.Equals("m_difirstvisiblerow")) {
				okx = (int) value;
			}
		}
		public void WriteValueAsBoolean (String stVariable, bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ){
		
		}
		public void WriteValueAsString (String stVariable, string value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ){
		
		}
	}

	public class Olp {
		public int okx;
		public long olq;
		public short lsj;
		public long ogo;
		public short ola;
		public short olb;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots olf;
		public long oli;
		public long olj;
		public long olk;
		public long olr;
		public long nae;
		public long ole;
		public Olt ols;
		public bool oma;
		public Olp (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			arm(false,false,GlobalContext);
		}


		/// <summary>
		/// Fields start at -1 so an unset value can be told apart from position 0.
		/// </summary>
		public virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			okx =  (int)-1;
			olq =  (long)0;
			lsj =  (short)-1;
			ogo =  (long)0;
			ola =  (short)-1;
			olb =  (short)-1;
			olf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			oli =  (long)0;
			olj =  (long)0;
			olk =  (long)0;
			olr =  (long)0;
			nae =  (long)0;
			ole =  (long)0;
			ols = new Olt(GlobalContext);
			oma =  (bool)false;
		}


		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			Olp copy = new Olp(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}


		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Olp source = (Olp) obj;
			okx = (int)source.okx;
			olq = (long)source.olq;
			lsj = (short)source.lsj;
			ogo = (long)source.ogo;
			ola = (short)source.ola;
			olb = (short)source.olb;
			olf = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) source.olf.__getDeepCopy(GlobalContext);
			oli = (long)source.oli;
			olj = (long)source.olj;
			olk = (long)source.olk;
			olr = (long)source.olr;
			nae = (long)source.nae;
			ole = (long)source.ole;
			ols = (Olt) source.ols.__getDeepCopy(GlobalContext);
			oma = (bool)source.oma;
		}


		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

		    bool result = false;
			__init(GlobalContext);

			return result;

		}
	}


	public class Olt {
		public bool olu;
		public bool olv;
		public bool olw;
		public bool olx;
		public bool oly;
		public bool olz;
		public Olt (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			arm(false,false,GlobalContext);
		}
		public Olt (){
		
		}


		public virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			olu =  (bool)false;
			olv =  (bool)false;
			olw =  (bool)false;
			olx =  (bool)false;
			oly =  (bool)false;
			olz =  (bool)false;
		}


		/// <summary>
		/// Uses the parameterless constructor, which skips __init. This is fine because __MOVE then
		/// assigns every field.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			Olt copy = new Olt();
			copy.__MOVE(this,GlobalContext);
			return copy;
		}


		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Olt source = (Olt) obj;
			olu = (bool)source.olu;
			olv = (bool)source.olv;
			olw = (bool)source.olw;
			olx = (bool)source.olx;
			oly = (bool)source.oly;
			olz = (bool)source.olz;
		}


		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

		    bool result = false;
			__init(GlobalContext);

			return result;

		}
	}


	public class Omq {
		public __IecString omr;
		public short oms;
		public bool omt;
		public short omu;
		public Omq (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			arm(false,false,GlobalContext);
		}


		public virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			// String capacity of 255 characters.
			omr = new __IecString(Convert.ToInt32(255));
			oms =  (short)0;
			omt =  (bool)false;
			omu =  (short)0;
		}


		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			Omq copy = new Omq(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}


		/// <summary>
		/// omr is filled in place, so it keeps the length limit of 255 set by __init rather than
		/// taking the source's.
		/// </summary>
		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Omq source = (Omq) obj;
			omr.__MOVE(source.omr);
			oms = (short)source.oms;
			omt = (bool)source.omt;
			omu = (short)source.omu;
		}


		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

		    bool result = false;
			__init(GlobalContext);

			return result;

		}
	}


	/// <summary>
	/// Named constants with values 0 and 1.
	/// </summary>
	public class Omv  {
		public const short Omw = 0;
		public const short oki = 1;
		public Omv (){
		}
	}


	public class Onm {
		public short onn;
		public bool ono;
		public long ogo;
		public long olg;
		public Onm (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			arm(false,false,GlobalContext);
		}
		public Onm (){
		
		}


		public virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			onn =  (short)0;
			ono =  (bool)false;
			ogo =  (long)0;
			olg =  (long)0;
		}


		/// <summary>
		/// Builds through the parameterless constructor because __MOVE overwrites all four fields.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			Onm copy = new Onm();
			copy.__MOVE(this,GlobalContext);
			return copy;
		}


		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Onm source = (Onm) obj;
			onn = (short)source.onn;
			ono = (bool)source.ono;
			ogo = (long)source.ogo;
			olg = (long)source.olg;
		}


		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

		    bool result = false;
			__init(GlobalContext);

			return result;

		}
	}


	/// <summary>
	/// Registry of named slots mapping a name (ont) to a screen client (onu). onv is the slot count
	/// and ons the hint to the lowest free slot. Both arrays start null after __init and must be
	/// assigned before use.
	/// </summary>
	public class Onr {
		public short ons;
		public __IecString[] ont;
		public ClientData2[] onu;
		public short onv;
		public Onr (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			arm(false,false,GlobalContext);
		}


		public virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			ons =  (short)0;
			ont = null;
			onu = null;
			onv =  (short)0;
		}


		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			Onr copy = new Onr(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}


		/// <summary>
		/// Copies the array references, not their contents, so a copy and its source share the same
		/// slot tables and edits through either are seen by both.
		/// </summary>
		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Onr source = (Onr) obj;
			ons = (short)source.ons;
			ont = source.ont;
			onu = source.onu;
			onv = (short)source.onv;
		}


		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

		    bool result = false;
			__init(GlobalContext);

			return result;

		}

		/// <summary>
		/// Clears the slot named ook only if it is still held by ana. A different client registered
		/// under the same name is left in place.
		/// </summary>
		public virtual void onx (ClientData2 ana, __IecString ook, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			short index = 0;
			ClientData2 client = null;
			index =  ooe(ook,GlobalContext);
			if(0 <= index ){
				client =  oof(index,GlobalContext);
				// Compares references, not values, so an equal but distinct client does not match.
				if((object)client == (object)ana ){
				    ony(index,(__IecString)null,null,GlobalContext);
				}
			}
		}

		public virtual bool arn (bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			return result;
		}

		/// <summary>
		/// Writes slot mm without a range check, so mm must lie in 0..onv-1 and ont/onu must
		/// already hold arrays of at least onv entries. After __init both arrays are null, so any
		/// call before they are set throws.
		/// </summary>
		public virtual void ony (short mm, __IecString ool, ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			short index = 0;
			ont[ (int) mm] = ool;
			onu[ (int) mm] = qo;
			// Clearing a slot below the current free hint moves the hint down to it.
			// Non-short-circuit & is used, so mm < ons is evaluated even when the slot is not
			// being cleared.
			if(context.Visuelembase.Constants2.NullObject == (object)ool & context.Visuelembase.Constants2.NullObject == (object)qo  & mm < ons ){
				ons = mm;
			}
			else{
				// Otherwise the hint is rescanned from its current value for the first slot whose
				// name and client are both the empty marker. If none is found, ons ends at onv,
				// which oog treats as no free slot.
				index =  (short)ons;
				// Runs while index <= onv-1. With onv = 0 the loop body never runs and ons keeps
				// its value.
				for (; !( index > (onv - 1) );index  += 1) {
					if(context.Visuelembase.Constants2.NullObject == (object)ont[(int) index] & context.Visuelembase.Constants2.NullObject == (object)onu[(int) index] ){
						break;
					}
				}
				ons = index;
			}
		}

		public virtual bool ooc (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			return result;
		}

		/// <summary>
		/// Linear search by client reference. Returns the first matching slot, or -1 when qo is in
		/// no slot. Duplicates past the first are never found here.
		/// </summary>
		public virtual short ood (ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short result = 0;
			short index = 0;
			index =  (short)0;
			for (; !( index > (onv - 1) );index  += 1) {
				if((object)onu[(int) index] == (object)qo ){
					result = index;
					return result;
				}
			}
			result = (short)(-1);
			return result;
		}

		/// <summary>
		/// Linear search by name. Slots whose name is the empty marker are skipped, and a
		/// null/empty ool never matches, so the result is -1.
		/// </summary>
		public virtual short ooe (__IecString ool, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			short result = 0;
			short index = 0;
			index =  (short)0;
			for (; !( index > (onv - 1) );index  += 1) {
				// Non-short-circuit &: both reference tests always run, but Equals is only reached
				// when neither side is the empty marker, so an empty slot name is never
				// dereferenced.
				if(!(context.Visuelembase.Constants2.NullObject == (object)ool) & !(context.Visuelembase.Constants2.NullObject == (object)ont[(int) index]) ){
					if(ont[(int) index].Equals((object)ool) ){
						result = index;
						return result;
					}
				}
			}
			result = (short)(-1);
			return result;
		}

		/// <summary>
		/// Bounds-checked lookup. An index outside 0..onv-1, including the -1 returned by the
		/// searches, yields null instead of throwing.
		/// </summary>
		public virtual ClientData2 oof (short mm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			ClientData2 result = null;
			if(mm < 0 |mm >= onv ){
				result = null;
			} else {
				result = onu[(int) mm];
			}
			return result;
		}

		/// <summary>
		/// Returns the free hint ons when it is inside the table. At ons &gt;= onv it falls back to
		/// ooc, which as shown always returns false, so a full table gives -1.
		/// </summary>
		public virtual short oog (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short result = 0;
			if(ons < onv ){
				result = ons;
			}
			else{
				if(ooc(GlobalContext)){
					result = ons;
				} else {
					result = (short)(-1);
				}
			}
			return result;
		}

		/// <summary>
		/// True only when the name is registered to some client other than ana. An unknown name, an
		/// empty slot or ana's own registration all give false.
		/// </summary>
		public virtual bool ooh (ClientData2 ana, __IecString ook, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			bool result = false;
			short index = 0;
			ClientData2 client = null;
			index =  ooe(ook,GlobalContext);
			if( 0 > index ){
				result = false;
			} else {
				client =  oof(index,GlobalContext);
				// Uses & rather than &&, so both comparisons always run. client may be null here
				// only if the slot was cleared.
				result = !(context.Visuelembase.Constants2.NullObject == (object)client) & !((object)client == (object)ana);
			}
			return result;
		}

		public virtual bool Initialize (short oom, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			return result;
		}

		/// <summary>
		/// Frees whatever slot holds qo. A client that was never registered is ignored, and only
		/// its first slot is freed.
		/// </summary>
		public virtual void ClientDestroyed (ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			short index = 0;
			index =  ood(qo,GlobalContext);
			if (0 > index ){
			} else {
			    ony(index,(__IecString)null,null,GlobalContext);
			}
		}

		public virtual void alb (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}

		/// <summary>
		/// Reuses the slot already named ook, replacing its client. Otherwise it takes the free
		/// hint. When oog reports -1 the registration is silently dropped.
		/// </summary>
		public virtual void ooi (ClientData2 ana, __IecString ook, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short index = 0;
			index =  ooe(ook,GlobalContext);
			if(0 > index ){
				index =  oog(GlobalContext);
			}
			if(0 <= index ){
			    ony(index,ook,ana,GlobalContext);
			}
		}

		public virtual long ooj (__IecString ook, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			long result = 0;
			return result;
		}
	}


	/// <summary>
	/// Named constants with values 0, 1 and 2.
	/// </summary>
	public class Ooq  {
		public const short gt = 0;
		public const short Oor = 1;
		public const short Oos = 2;
		public Ooq (){
		}
	}


	public class Opa {
		public Fi opb;
		public long opc;
		public Opa (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			arm(false,false,GlobalContext);
		}


		public virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			opb = null;
			opc =  (long)0;
		}


		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			Opa copy = new Opa(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}


		/// <summary>
		/// opb is a shared reference; the copy points at the same object.
		/// </summary>
		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Opa source = (Opa) obj;
			opb = source.opb;
			opc = (long)source.opc;
		}


		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

		    bool result = false;
			__init(GlobalContext);

			return result;

		}
	}


	public class Opf {
		public short opg;
		public Okw iqn;
		public Oga oph;
		public Oin opi;
		public Ogj opj;
		public Oej oox;
		public Opf (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			arm(false,false,GlobalContext);
		}


		public virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			opg =  (short)0;
			iqn = null;
			oph = null;
			opi = null;
			opj = null;
			oox = null;
		}


		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			Opf copy = new Opf(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}


		/// <summary>
		/// All references are shared with source, not cloned, so a copy views the same editor
		/// state.
		/// </summary>
		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Opf source = (Opf) obj;
			opg = (short)source.opg;
			iqn = source.iqn;
			oph = source.oph;
			opi = source.opi;
			opj = source.opj;
			oox = source.oox;
		}


		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

		    bool result = false;
			__init(GlobalContext);

			return result;

		}
		public virtual void Initialize (short opt, Oin opu, Ogj opv, Oej opw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			opg = opt;
			opi = opu;
			opj = opv;
			oox = opw;
		}

		/// <summary>
		/// Binds to the editor state idc and caches its oln. idc must not be null. Later
		/// replacement of idc.oln, for example by __MOVE, is not reflected in oph.
		/// </summary>
		public virtual void opk (Okw idc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			iqn = idc;
			oph = iqn.oln;
		}

		public virtual void alb (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}

		public virtual bool ops (int opx, long oqc, Onm oqd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			return result;
		}
	}


	/// <summary>
	/// Bit values 1, 2 and 4 alongside 0, so they can be combined with OR.
	/// </summary>
	public class Opy  {
		public const int gt = 0;
		public const int Opz = 1;
		public const int Oqa = 2;
		public const int Oqb = 4;
		public Opy (){
		}
	}


	public class Ore {
		public __IecString aha;
		public short ahb;
		public Ore (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			arm(false,false,GlobalContext);
		}


		public virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			// Default font for the editor: Courier New at size 12.
			aha = new __IecString("Courier New");
			ahb =  (short)12;
		}


		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			Ore copy = new Ore(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}


		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Ore source = (Ore) obj;
			aha.__MOVE(source.aha);
			ahb = (short)source.ahb;
		}


		/// <summary>
		/// Each part is rotated right by 2 within 32 bits, added in, and the running sum is rotated
		/// by 3 after each step. The order matters, so reordering the fields changes the result.
		/// </summary>
		public virtual long __checksum() {
			long __checksum = 0;
			__checksum += __Rotate.ror(aha.__checksum(),2,32);
			__checksum = __Rotate.ror(__checksum,3,32);
			__checksum += __Rotate.ror((long)ahb,2,32);
			__checksum = __Rotate.ror(__checksum,3,32);
			return __checksum;

		}


		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

		    bool result = false;
			__init(GlobalContext);

			return result;

		}
	}


	public class Org {
		public Ori orh;
		public Orz ory;
		public Osh osg;
		public Osr osq;
		public Otk ErrorHandling;
		public BoolVariable otm;
		public BoolVariable otn;
		public Org (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			arm(false,false,GlobalContext);
		}


		public virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			orh = new Ori(GlobalContext);
			ory = new Orz(GlobalContext);
			osg = new Osh(GlobalContext);
			osq = new Osr(GlobalContext);
			ErrorHandling = new Otk(GlobalContext);
			otm = null;
			otn = null;
		}


		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			Org copy = new Org(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}


		/// <summary>
		/// Sub-objects are deep copied, while otm and otn stay shared references.
		/// </summary>
		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Org source = (Org) obj;
			orh = (Ori)         source.orh.__getDeepCopy(GlobalContext);
			ory = (Orz)         source.ory.__getDeepCopy(GlobalContext);
			osg = (Osh)         source.osg.__getDeepCopy(GlobalContext);
			osq = (Osr)         source.osq.__getDeepCopy(GlobalContext);
			ErrorHandling = (Otk)         source.ErrorHandling.__getDeepCopy(GlobalContext);
			otm = source.otm;
			otn = source.otn;
		}


		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

		    bool result = false;
			__init(GlobalContext);

			return result;

		}
	}


}
