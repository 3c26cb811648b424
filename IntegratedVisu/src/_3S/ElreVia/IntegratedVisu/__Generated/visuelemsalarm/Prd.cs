/*
 * Prd orders two alarm objects by the text that prj returns for the selector held in prw, and
 * falls back to the Pre base ordering when the texts tie. It extends Pre and implements Prm.
 * __MOVE copies the inherited fields prg, amm, prh and pri plus prw, and __getDeepCopy clones
 * through it. Construction runs arm, which resets everything through __init, base part first.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public class Prd : _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Pre, _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Prm
	{
		
		/// <summary>
		/// Selector passed to prj for both alarms in pro. __init sets it to 0 and __MOVE copies it,
		/// so a deep copy sorts by the same value.
		/// </summary>
		public short prw;
		
		public Prd(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
				base(GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			this.arm(false, false, GlobalContext);
		}
		
		public override void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			this.prw = ((short)(0));
		}
		
		public override object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Prd i = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Prd(GlobalContext);
			i.__MOVE(this, GlobalContext);
			return i;
		}
		
		public override void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			// Copies the four inherited fields and prw by assignment. obj must be a Prd: any other
			// type makes the cast throw, and a null obj fails on the first field read.
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Prd tmp = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Prd)(obj));
			this.prg = tmp.prg;
			this.amm = tmp.amm;
			this.prh = tmp.prh;
			this.pri = tmp.pri;
			this.prw = tmp.prw;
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
			// Does nothing here and returns at once.
			return;
		}
		
		public override short pro(_3S.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 prp, _3S.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 prq, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			short ret = 0;
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tmp = null;
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tmp33 = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((int)(255)));
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tmp34 = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((int)(255)));
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString prs = null;
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ns1 = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((int)(255)));
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ns2 = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((int)(255)));
			// Each prj result is wrapped in a new __IecString and moved into a string created with
			// 255, so both operands go through the same conversion before the comparison.
			prs = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.prj(this.prw, prp, GlobalContext));
			ns1.__MOVE(prs);
			prs = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.prj(this.prw, prq, GlobalContext));
			ns2.__MOVE(prs);
			// gcs receives the plain values of both strings, and its result is returned unchanged
			// unless it equals Pqh.pqt.
			ret = f.Stringutils.gcs(ns1.value, ns2.value, GlobalContext);
			// pqt is the result treated as a tie; only then does base.pro decide, so alarms with
			// equal text are ordered by the Pre comparison.
			if ((ret == f.Visuelemsalarm.Pqh.pqt))
			{
				ret = base.pro(prp, prq, GlobalContext);
			}
			return ret;
		}
	}
}
