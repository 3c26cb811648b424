/*
 * Psi is a Pre subclass whose prs override reports the timestamp an alarm object returns from
 * GetTimestampInactive; the base class decides how that value is used. It has no state of its own.
 * __init only delegates to Pre, __MOVE copies the four inherited fields, and __getDeepCopy creates
 * a new Psi and fills it through __MOVE.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public class Psi : _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Pre
	{
		
		public Psi(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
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
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Psi i = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Psi(GlobalContext);
			i.__MOVE(this, GlobalContext);
			return i;
		}
		
		public override void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Psi tmp = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Psi)(obj));
			// The inherited fields are copied by assignment; an obj of any other type makes the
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
		
		public override long prs(_3S.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 prv, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			long ret = ((long)(0));
			// Returns prv's value unchanged as a long; a null prv throws NullReferenceException.
			ret = prv.GetTimestampInactive(GlobalContext);
			return ret;
		}
		
		public override void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			return;
		}
	}
}
