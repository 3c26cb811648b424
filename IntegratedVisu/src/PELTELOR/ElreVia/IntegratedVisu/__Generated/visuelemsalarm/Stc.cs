/*
 * Base store for alarm stubs, made of an array reference std and a separate short row count ste,
 * which __init clears to null and 0. SetActiveAlarms and SetCountRows set these two fields
 * independently, and HasAlarms only tests whether an array is present. Nothing here ties ste to
 * the array's length. Stb and Stp read both fields when they resolve rows.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public class Stc
    {
        public PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3[] std;
        public short ste;
        public Stc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            std = null;
            ste = 0;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            Stc copy = new Stc(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Stc source = (Stc)obj;
            // Assigns the array reference, so the copy shares the same stubs in the same order.
            std = source.std;
            ste = source.ste;
        }

        public virtual bool arm(bool dbd, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result = false;
            return result;
        }

        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        public virtual bool SetCountRows(short wn, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Always returns false; its only effect is storing wn in ste.
            bool result = false;
            ste = wn;
            return result;
        }

        public virtual short GetCountRows(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short result = 0;
            result = ste;
            return result;
        }

        public virtual bool SetActiveAlarms(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3[] stf, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            // Keeps the caller's array, not a copy, so later changes the caller makes to it show
            // up here.
            std = stf;
            return result;
        }

        public virtual bool HasAlarms(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            bool result = false;
            // Compares only the reference with the context's null-object value, so any array that
            // is set counts, whatever its length.
            result = !(std == context.Visuelembase.Constants2.NullObject);
            return result;
        }
    }
}
