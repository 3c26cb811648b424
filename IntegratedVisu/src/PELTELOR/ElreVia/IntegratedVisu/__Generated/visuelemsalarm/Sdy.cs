/*
 * Orders two alarms by state for the alarm sort and otherwise behaves like Sbs. Construction runs
 * arm, which runs __init, and __getDeepCopy builds a fresh instance and fills it through __MOVE.
 * Sdy adds no fields, so __MOVE copies only the four fields it inherits, and scc is the only
 * method whose behaviour differs from Sbs.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    /// <summary>
    /// Orders alarms by the numeric value of GetState. A higher state compares as greater (sdc, 1),
    /// a lower one as less (sda, -1).
    /// </summary>
    public class Sdy : Sbs, Scb
    {
        public Sdy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            // Sbs's constructor already calls arm, and virtual dispatch sends that call to this
            // override. So __init runs a second time here, which only resets the same state again.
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
            Sdy copy = new Sdy(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A source that is not an Sdy or a subclass of it makes this cast throw
            // InvalidCastException before any field is copied.
            Sdy source = (Sdy)obj;
            sbv = source.sbv;
            amm = source.amm;
            sbw = source.sbw;
            sbx = source.sbx;
        }

        public override bool arm(bool dbd, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result = false;
            // The flags dbd and baj are ignored, and the result is false on every call.
            return result;
        }

        public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        public override short scc(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 scd, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 sce, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            short result = 0;
            short firstState = 0;
            short secondState = 0;
            firstState = scd.GetState(GlobalContext);
            secondState = sce.GetState(GlobalContext);
            // For equal states the result comes from Sbs.scc. There scl returns 0 for both alarms,
            // so the comparison continues one level further down.
            if (firstState == secondState)
            {
                result = base.scc(scd, sce, GlobalContext);
            }
            else
            {
                // The states are compared as plain numbers. For example, states 3 and 1 give
                // Greater, and states 1 and 3 give Less.
                if (firstState > secondState)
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
