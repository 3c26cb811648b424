/*
 * Psq orders two alarm objects by the text prj returns for the fixed key Nxs.pjg, compared with
 * f.Stringutils.gcs. When that comparison returns Pqh.pqt, it defers to the Pre base ordering. It
 * matches Prd except that the key is fixed rather than held in a field, and the working strings
 * use the parameterless __IecString constructor. The class has no state of its own, so copying and
 * reset cover only the inherited prg, amm, prh and pri.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public class Psq : _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Pre, _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Prm
	{
		
		public Psq(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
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
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Psq i = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Psq(GlobalContext);
			i.__MOVE(this, GlobalContext);
			return i;
		}
		
		public override void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Psq tmp = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Psq)(obj));
			// Plain assignment of the inherited fields; obj must be a Psq, or the cast throws.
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
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tmp153 = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tmp154 = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString prs = null;
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ns1 = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ns2 = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			// Each prj result is wrapped in a new __IecString and moved into ns1 or ns2, so both
			// alarms pass through the same conversion.
			prs = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.prj(f.Visuelemsalarm.Nxs.pjg, prp, GlobalContext));
			ns1.__MOVE(prs);
			prs = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.prj(f.Visuelemsalarm.Nxs.pjg, prq, GlobalContext));
			ns2.__MOVE(prs);
			// gcs receives the raw values, and any result other than pqt is returned directly.
			ret = f.Stringutils.gcs(ns1.value, ns2.value, GlobalContext);
			if ((ret == f.Visuelemsalarm.Pqh.pqt))
			{
				// Only a tie reported as pqt reaches base.pro, so the base ordering acts as a
				// secondary key for alarms with equal text.
				ret = base.pro(prp, prq, GlobalContext);
			}
			return ret;
		}
	}
}
