/*
 * Holds a large state record of scalars, flags and owned sub-objects (ChildSlots, two Oga, Olp,
 * Gl, Omq, Olt, Onm and the Ond array onc). __init gives every scalar its start value, with ola
 * and olb at 1 and all others zero or false, and creates fresh sub-objects. __MOVE copies scalars,
 * deep-copies each owned object and copies onc's contents into this record's own array. Through
 * IVariableOwner only lsj and okx can be read or written by name, as doubles; boolean and string
 * access does nothing.
 */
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
		/// <summary>
		/// The constructor's arm runs __init, which allocates onc, and __MOVE relies on that array
		/// existing because it copies into it.
		/// </summary>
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
			// onc is created only here and __MOVE fills it in place, so references to it held
			// elsewhere stay valid across a __MOVE.
			onc =PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_37(new int[]{4}, GlobalContext);
			onk =  (short)0;
			onl = new Onm(GlobalContext);
			oma =  (bool)false;
			onp =  (bool)false;
		}


		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			Okw copy = new Okw(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}


		/// <summary>
		/// Owned objects are replaced by new deep copies, so an outside reference to the old olf,
		/// olm, oln, olo, kbk, omp, ols or onl keeps pointing at the previous object; Opf.oph,
		/// taken from oln, is one such reference.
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
		/// Both flags are ignored; every call rebuilds all owned objects through __init and returns
		/// false.
		/// </summary>
		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

		    bool result = false;
			__init(GlobalContext);

			return result;

		}
		/// <summary>
		/// Names are matched with case-sensitive String.Equals, and any name other than these two
		/// reads 0. A null stVariable throws NullReferenceException at the first Equals.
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
		/// No boolean field is exposed by name, so this is always false.
		/// </summary>
		public bool GetValueAsBoolean (String stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
		
			bool retVal = false;
	
			return retVal;
		}
		/// <summary>
		/// No string field is exposed by name, so this is always null.
		/// </summary>
		public string GetValueAsString (String stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
		
			string retVal = null;
	
			return retVal;
		}
		/// <summary>
		/// The double is narrowed by a C# cast that truncates toward zero: 3.9 stores 3 in lsj and
		/// -2.7 stores -2. Unknown names are ignored.
		/// </summary>
		public void WriteValueAsDouble (String stVariable, double value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ){
		
			if(stVariable.Equals("m_ifirstvisiblecolumn")) {
				lsj = (short) value;
			} else if(stVariable.Equals("m_difirstvisiblerow")) {
				okx = (int) value;
			}
		}
		/// <summary>
		/// Boolean writes are ignored for every name.
		/// </summary>
		public void WriteValueAsBoolean (String stVariable, bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ){
		
		}
		/// <summary>
		/// String writes are ignored for every name.
		/// </summary>
		public void WriteValueAsString (String stVariable, string value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ){
		
		}
	}
}
