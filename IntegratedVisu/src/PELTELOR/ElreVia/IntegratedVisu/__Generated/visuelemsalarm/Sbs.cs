/*
 * Compares two alarm stubs by a long key taken from each through the virtual scl. When the keys
 * differ it returns the context's Greater or Less constant, and when they are equal it defers to
 * the Sbt comparison. The key here is always 0, so a plain Sbs always defers. Sdk and Sdm override
 * scl to supply timestamps from the stub. Copying creates a fresh instance and fills it with
 * __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public class Sbs : Sbt, Scb
    {
        public Sbs(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            // arm is virtual, so this call reaches the most derived override, which runs that
            // class's full __init chain.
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
            Sbs copy = new Sbs(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Sbs source = (Sbs)obj;
            sbv = source.sbv;
            amm = source.amm;
            sbw = source.sbw;
            // Only the four inherited fields are transferred; a subclass with its own fields must
            // copy them in its own __MOVE, as Sbr does for sdd.
            sbx = source.sbx;
        }

        public override bool arm(bool dbd, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result = false;
            return result;
        }

        public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Extension point for the sort key; this version ignores the stub and returns 0.
        /// </summary>
        public virtual long scl(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 sco, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long timestamp = 0L;
            return timestamp;
        }

        public override short scc(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 scd, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 sce, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            short result = 0;
            long first = 0L;
            long second = 0L;
            first = scl(scd, GlobalContext);
            second = scl(sce, GlobalContext);
            // Example: keys 500 and 300 give Greater, 300 and 500 give Less; only equal keys reach
            // the base ordering.
            if (first == second)
            {
                result = base.scc(scd, sce, GlobalContext);
            }
            else
            {
                if (first > second)
                {
                    result = context.Visuelemsalarm.AlarmSortConstants.Greater;
                }
                else
                {
                    result = context.Visuelemsalarm.AlarmSortConstants.Less;
                }

            }
            return result;
        }
    }
}
