/*
 * Orders pairs of alarm stubs by a text obtained from each stub through sby with the selector sdd.
 * Only when those two texts compare equal does it hand the pair down to the Sbs comparison. Sbs
 * compares the values its scl returns, and Sbr does not override scl, so that step sees 0 for both
 * stubs and passes on to the comparison of Sbt. The constructor chain reaches this class's arm and
 * __init more than once, so its initialization must stay repeatable.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public class Sbr : Sbs, Scb
    {
        /// <summary>
        /// Selector passed to sby for both stubs in scc; __init resets it to 0 and __MOVE carries
        /// it over.
        /// </summary>
        public short sdd;
        public Sbr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            // arm is virtual, so the Sbs constructor has already run this override; this call
            // repeats __init and sets sdd to 0 again.
            arm(false, false, GlobalContext);
        }

        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext context = (__GlobalContext)GlobalContext;
            sdd = 0;
        }

        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            Sbr copy = new Sbr(GlobalContext);
            // The copy is built through the constructor, so its fields start from the __init
            // defaults before __MOVE overwrites them with this instance's values.
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Sbr source = (Sbr)obj;
            sbv = source.sbv;
            amm = source.amm;
            sbw = source.sbw;
            sbx = source.sbx;
            // sdd has to be copied here too, because the Sbs version of __MOVE transfers only the
            // four inherited fields.
            sdd = source.sdd;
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

        public override short scc(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 scd, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 sce, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            short result = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString firstText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString secondText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
            // Both texts start out empty, so a stub for which sby yields the null object compares
            // as empty text instead of failing.
            firstText.__MOVE(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255, ""));
            secondText.__MOVE(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255, ""));
            text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(sby(sdd, scd, GlobalContext));
            if (!((object)text == context.Visuelembase.Constants2.NullObject))
            {
                firstText.__MOVE(text);
            }

            text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(sby(sdd, sce, GlobalContext));
            if (!((object)text == context.Visuelembase.Constants2.NullObject))
            {
                secondText.__MOVE(text);
            }

            // Ties fall through: two stubs with the same text go to base.scc, which compares scl
            // values (0 and 0 here) and then uses the Sbt ordering.
            result = context.Stringutils.CompareStrings(firstText.value, secondText.value, GlobalContext);
            if (result == context.Visuelemsalarm.AlarmSortConstants.Equal)
            {
                result = base.scc(scd, sce, GlobalContext);
            }

            return result;
        }
    }
}
