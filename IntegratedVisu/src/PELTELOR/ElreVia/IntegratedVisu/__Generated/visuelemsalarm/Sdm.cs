/*
 * Orders alarms by the timestamp each stub reports through GetTimestampActive, by supplying that
 * timestamp as the scl key of Sbs. Stubs with equal timestamps fall back to the Sbt ordering
 * reached through Sbs.scc. It adds no fields of its own, so initialization and copying repeat only
 * what Sbs does with the four inherited fields.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public class Sdm : Sbs
    {
        public Sdm(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext context = (__GlobalContext)GlobalContext;
        }

        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            Sdm copy = new Sdm(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Sdm source = (Sdm)obj;
            sbv = source.sbv;
            amm = source.amm;
            sbw = source.sbw;
            sbx = source.sbx;
        }

        public override bool arm(bool dbd, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result = false;
            return result;
        }

        public override long scl(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 sco, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long timestamp = 0L;
            // Replaces the constant 0 key of Sbs, so Sbs.scc compares actual values; for example,
            // 700 against 700 is a tie and goes on to the base ordering.
            timestamp = sco.GetTimestampActive(GlobalContext);
            return timestamp;
        }

        public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
    }
}
