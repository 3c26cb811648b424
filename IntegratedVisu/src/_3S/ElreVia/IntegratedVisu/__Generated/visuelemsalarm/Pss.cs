/*
 * Pss orders two alarm objects by the short each returns from GetState. A larger state yields
 * Pqh.pqu, a smaller one Pqh.pqs, and equal states go to the Pre base ordering. It has no fields
 * of its own, so __init, __MOVE and __getDeepCopy deal only with the inherited prg, amm, prh and
 * pri.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public class Pss : _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Pre, _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Prm
	{
		
		public Pss(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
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
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Pss i = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Pss(GlobalContext);
			i.__MOVE(this, GlobalContext);
			return i;
		}
		
		public override void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Pss tmp = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Pss)(obj));
			// The inherited fields are copied by assignment; an obj that is not a Pss makes the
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
			short ns1 = 0;
			short ns2 = 0;
			// Both states are read once, before any comparison; a null alarm object throws
			// NullReferenceException here.
			ns1 = prp.GetState(GlobalContext);
			ns2 = prq.GetState(GlobalContext);
			// Example: states 3 and 1 give pqu, 1 and 3 give pqs, and 2 and 2 are settled by
			// base.pro. The state is therefore the primary key and the base ordering the secondary
			// one.
			if ((ns1 == ns2))
			{
				ret = base.pro(prp, prq, GlobalContext);
			}
			else
			{
				if ((ns1 > ns2))
				{
					ret = f.Visuelemsalarm.Pqh.pqu;
				}
				else
				{
					ret = f.Visuelemsalarm.Pqh.pqs;
				}
			}
			return ret;
		}
	}
}
