/*
 * Defines the editor's state records (Olp, Olt, Omq, Onm, Ore) and three holders of named
 * constants (Omv, Ooq, Opy). Each record follows the same lifecycle. The constructor calls arm,
 * which runs __init to set defaults. __getDeepCopy builds a new instance and lets __MOVE pull
 * every field from the source. Nested records are duplicated through their own __getDeepCopy,
 * while __IecString members are filled in place through __IecString.__MOVE. Ore also folds its two
 * fields into a rotating checksum.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor {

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
		/// <summary>
		/// Construction goes through arm, so a new instance and a reset one get the same defaults.
		/// The cast to __GlobalContext throws InvalidCastException if a different IGlobalContext
		/// implementation is passed.
		/// </summary>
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
			// Only okx, lsj, ola and olb start at -1. The same-named members of Okw start at 0
			// (okx, lsj) or 1 (ola, olb), so copying values between the two types does not carry
			// matching defaults.
			okx =  (int)-1;
			olq =  (long)0;
			lsj =  (short)-1;
			ogo =  (long)0;
			ola =  (short)-1;
			olb =  (short)-1;
			// __init allocates a new ChildSlots and a new Olt on every call, so a reset through
			// arm replaces these objects rather than clearing them, and anyone still holding the
			// old ones keeps the old state.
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


		/// <summary>
		/// Value fields are copied directly. olf and ols are replaced by the source's __getDeepCopy
		/// results, so source.olf and source.ols must not be null, or a NullReferenceException is
		/// thrown partway through the copy.
		/// </summary>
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
			// Olt.__getDeepCopy returns a new Olt, so later changes to the source's flags do not
			// show up in this instance.
			ols = (Olt) source.ols.__getDeepCopy(GlobalContext);
			oma = (bool)source.oma;
		}


		/// <summary>
		/// Both flags are ignored and the result is always false; the only effect is __init.
		/// </summary>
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
		/// <summary>
		/// The parameterless constructor leaves all six flags at the C# default false. That is the
		/// same state __init produces, so skipping __init here yields an equivalent object.
		/// </summary>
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


		/// <summary>
		/// All six flags are plain bools, so the copy shares nothing with the source.
		/// </summary>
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
			// The existing omr object is reused rather than replaced by source.omr, so a copy and
			// its source never hold the same __IecString instance.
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
		/// <summary>
		/// As with Olt, the default field values (0, false, 0, 0) match what __init sets, so an
		/// instance built this way equals a reset one until __MOVE overwrites it.
		/// </summary>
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
			// The result is a separate Onm, so changes to the copy's onn, ono, ogo or olg do not
			// affect the source.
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
	/// Named constants with values 0, 1 and 2.
	/// </summary>
	public class Ooq  {
		public const short gt = 0;
		public const short Oor = 1;
		public const short Oos = 2;
		public Ooq (){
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
			// As in Omq, aha is filled in place, so the copy keeps its own string object.
			aha.__MOVE(source.aha);
			ahb = (short)source.ahb;
		}


		/// <summary>
		/// Each part is rotated right by 2 within 32 bits, added in, and the running sum is rotated
		/// by 3 after each step. The order matters, so reordering the fields changes the result.
		/// </summary>
		public virtual long __checksum() {
			// Worked example for the ahb step, treating ror as a 32-bit right rotation: ahb = 12
			// is 1100 in binary, and rotating it right by 2 gives 3, which is added to the running
			// sum before the final rotation by 3.
			long __checksum = 0;
			__checksum += __Rotate.ror(aha.__checksum(),2,32);
			__checksum = __Rotate.ror(__checksum,3,32);
			// ahb is widened to long before rotating. A negative short keeps its sign bits here,
			// so the result depends on how ror handles bits above 32.
			__checksum += __Rotate.ror((long)ahb,2,32);
			__checksum = __Rotate.ror(__checksum,3,32);
			return __checksum;

		}


		/// <summary>
		/// For Ore, a reset through arm restores the Courier New, size 12 defaults from __init; the
		/// flags are ignored and the result is always false.
		/// </summary>
		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

		    bool result = false;
			__init(GlobalContext);

			return result;

		}
	}


}
