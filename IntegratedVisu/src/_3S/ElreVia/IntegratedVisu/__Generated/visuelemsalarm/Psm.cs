/*
 * Psm orders two alarm objects by a small number. For each alarm, prj yields a text for the key
 * Nxs.pjf, which is converted to a byte and compared numerically. A lower value gets Pqh.pqs, a
 * higher value gets Pqh.pqu, and equal values are handed to the Pre base ordering. The class has
 * no fields of its own, so __init, __MOVE and __getDeepCopy cover only the inherited prg, amm, prh
 * and pri.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public class Psm : _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Pre, _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Prm
	{
		
		public Psm(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
				base(GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			this.arm(false, false, GlobalContext);
		}
		
		public override void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
		}
		
		public override object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Psm i = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Psm(GlobalContext);
			i.__MOVE(this, GlobalContext);
			return i;
		}
		
		public override void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Psm tmp = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Psm)(obj));
			// The inherited fields are copied by assignment; an obj that is not a Psm makes the
			// cast throw.
			this.prg = tmp.prg;
			this.amm = tmp.amm;
			this.prh = tmp.prh;
			this.pri = tmp.pri;
		}
		
		public override bool arm(bool cqm, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}
		
		public override void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			return;
		}
		
		public override short pro(_3S.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 prp, _3S.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 prq, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			short ret = 0;
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tmp = null;
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tmp142 = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((int)(3)));
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tmp143 = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((int)(3)));
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString prs = null;
			// The working strings are created with 3, matching the short text that is converted to
			// a byte below.
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ns1 = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((int)(3)));
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ns2 = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((int)(3)));
			short pst = 0;
			short psv = 0;
			// Both calls use the same key, Nxs.pjf, so only the alarm object differs between them.
			prs = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.prj(f.Visuelemsalarm.Nxs.pjf, prp, GlobalContext));
			ns1.__MOVE(prs);
			prs = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.prj(f.Visuelemsalarm.Nxs.pjf, prq, GlobalContext));
			ns2.__MOVE(prs);
			// Masking with 255 keeps the low eight bits, so pst and psv always fall in 0 to 255
			// before they are compared.
			pst = ((short)((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.STRING_TO_BYTE(ns1) & ((int)(255)))));
			psv = ((short)((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.STRING_TO_BYTE(ns2) & ((int)(255)))));
			// Example: texts converting to 2 and 7 give pst 2 and psv 7, so the result is pqs.
			// Swapping the alarms gives pqu, and 7 against 7 goes to base.pro.
			if ((pst < psv))
			{
				ret = f.Visuelemsalarm.Pqh.pqs;
			}
			else
			{
				if ((pst > psv))
				{
					ret = f.Visuelemsalarm.Pqh.pqu;
				}
				else
				{
					ret = base.pro(prp, prq, GlobalContext);
				}
			}
			return ret;
		}
	}
}
