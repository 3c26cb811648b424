/*
 * Joins a value opg and three collaborators (Oin, Ogj, Oej), set by Initialize, with an Okw record
 * attached by opk, keeping that record's oln as oph. It stores references only and allocates none
 * of them, and __MOVE makes copies share them.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor {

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
		/// <summary>
		/// iqn and oph are left as they are, so attaching the record through opk is a separate
		/// step.
		/// </summary>
		public virtual void Initialize (short opt, Oin opu, Ogj opv, Oej opw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			opg = opt;
			opi = opu;
			opj = opv;
			oox = opw;
		}

		/// <summary>
		/// oph is taken from idc.oln when opk runs; a later Okw.__MOVE replaces oln, leaving oph on
		/// the old object until opk runs again. A null idc throws here.
		/// </summary>
		public virtual void opk (Okw idc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			iqn = idc;
			oph = iqn.oln;
		}

		public virtual void alb (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}

		/// <summary>
		/// Ignores its arguments and always returns false.
		/// </summary>
		public virtual bool ops (int opx, long oqc, Onm oqd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			return result;
		}
	}
}
