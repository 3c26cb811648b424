/*
 * Psd is a Pre subclass whose prs override reports an alarm's last timestamp, read through
 * GetTimestampLast on the alarm object passed in; the base class decides how that value is used.
 * It has no fields of its own. __init only delegates to Pre, __MOVE copies the four inherited
 * fields, and __getDeepCopy is a fresh Psd filled through __MOVE.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public class Psd : _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Pre
	{
		
		public Psd(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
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
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Psd i = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Psd(GlobalContext);
			i.__MOVE(this, GlobalContext);
			return i;
		}
		
		public override void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Psd tmp = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Psd)(obj));
			// The inherited fields are copied by assignment; an obj that is not a Psd makes the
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
			// The long comes straight from prv with no conversion; a null prv throws
			// NullReferenceException.
			ret = prv.GetTimestampLast(GlobalContext);
			return ret;
		}
		
		public override void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			return;
		}
	}
}
