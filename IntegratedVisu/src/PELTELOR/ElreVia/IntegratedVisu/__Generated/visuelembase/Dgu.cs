/*
 * Keeps dbv, whose bjq holds a vf/vg pair, and a change flag dgv. dgx adds an offset to that pair,
 * dgz scales it about a centre point, and Reset hands dbv to its own arm; each of these sets dgv.
 * dgw reports dgv and clears it, so a caller polling dgw sees each batch of changes once. dgy
 * chooses between dgx and dgz from the flags of a Dbu.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class Dgu
	{
		public bool dgv;

		public Dft dbv;

		public Dgu(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(clb: false, baj: false, GlobalContext);
		}

		public virtual void __init(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			dgv = false;
			dbv = new Dft(GlobalContext);
		}

		public virtual object __getDeepCopy(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Dgu copy = new Dgu(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Dgu source = (Dgu)obj;
			dgv = source.dgv;
			// dbv is deep-copied so that the copy and its source never share it.
			dbv = (Dft)source.dbv.__getDeepCopy(GlobalContext);
		}

		public virtual bool arm(bool clb, bool baj, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}

		public virtual bool dgw(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			// One-shot read: it returns true once per set, then dgv stays false until the next
			// change.
			if (dgv)
			{
				dgv = false;
				result = true;
			}
			return result;
		}

		public virtual void dgx(Dby dbx, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The short cast cuts each sum to 16 bits, so a result outside the short range wraps.
			dbv.bjq.vf = (short)(dbv.bjq.vf + dbx.bjq.vf);
			dbv.bjq.vg = (short)(dbv.bjq.vg + dbx.bjq.vg);
			dgv = true;
		}

		public virtual void Reset(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			dbv.arm(clb: true, baj: true, GlobalContext);
			dgv = true;
		}

		public virtual void dgy(Dbu dbt, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// dci is tested first, so when both flags are true only dgx runs; when neither is
			// true, nothing changes.
			if (dbt.dci)
			{
				Dby translation = dbt.dbv.dbx;
				dgx(translation, GlobalContext);
			}
			else if (dbt.dcj)
			{
				Dca scaling = dbt.dbv.dbz;
				dgz(scaling, GlobalContext);
			}
		}

		public virtual void alb(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		public virtual void dgz(Dca dbz, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			dbv.bjv *= dbz.bjv;
			// This line and the next shift the point by ws minus bju, then the two lines after
			// move it toward or away from ws by the factor. Example: vf 10, ws 100, bju 50, factor
			// 2 gives 60, then 100 + (60 - 100) * 2 = 20.
			dbv.bjq.vf = (short)(dbv.bjq.vf + dbz.ws.vf - dbz.bju.vf);
			dbv.bjq.vg = (short)(dbv.bjq.vg + dbz.ws.vg - dbz.bju.vg);
			dbv.bjq.vf = (short)(dbz.ws.vf + __ConversionFunctions.REAL_TO_INT((float)((int)(dbv.bjq.vf - dbz.ws.vf) * dbz.bjv)));
			dbv.bjq.vg = (short)(dbz.ws.vg + __ConversionFunctions.REAL_TO_INT((float)((int)(dbv.bjq.vg - dbz.ws.vg) * dbz.bjv)));
			dgv = true;
		}
	}
}
