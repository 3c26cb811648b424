/*
 * Links a property to an online variable named by the string qwc and reads or writes it as a whole
 * number. Registration is lazy: qvu, nzn and qvy each call fh first. On its first run, fh decides
 * whether qwc names a link, registers and resumes the variable through the online manager, and
 * sets ff, so fh does nothing more until __init clears ff.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {

    /// <summary>
    /// This property link variable. It is provided conversion of link string and value of variable. 
    /// </summary>
    public class Qvq : Qvr {
        public PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable qwa;
        public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC ea;
        public bool qwb;
        public bool ff;
        public string qwc;
        public Qvq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            arm(false, false, GlobalContext);
        }
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            qwa = null;
            ea = null;
            qwb = false;
            ff = false;
            qwc = "";
        }
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            Qvq copy = new Qvq(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        /// <summary>
        /// Copies references only. The copy shares the registered variable in qwa, and because ff
        /// and qwb are copied too, the copy never registers a second time.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Qvq source = (Qvq)obj;
            ami = source.ami;
            qvt = source.qvt;
            qwa = source.qwa;
            ea = source.ea;
            qwb = source.qwb;
            ff = source.ff;
            qwc = source.qwc;
        }
        public override bool arm(bool ckh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        public override long qvu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            long result = 0L;
            fh(GlobalContext);
            // LREAL_TO_LINT turns the variable's double into the long result only when qwb holds
            // and IsGood reports true.
            if (qwb & qwa.IsGood(GlobalContext)) {
                result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_LINT(qwa.GetValueAsDouble(GlobalContext));
            }
            return result;
        }
        public virtual void fh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            if (!ff) {
                // The first test compares references, not text. It is false only when qwc is the
                // very same string instance as context.Visuelembase.Constants2.NullObject, so a different string
                // with equal contents still counts as a link. An empty qwc never links.
                qwb = !((object)qwc == context.Visuelembase.Constants2.NullObject) & !qwc.Equals("");
                // RegisterVariable receives ea and qwc, and Resume is called at once, so later
                // IsGood and value calls act on a resumed variable.
                if (qwb) {
                    qwa = context.Visuelembase.EventHub.OnlineManager.RegisterVariable(ea, qwc, GlobalContext);
                    qwa.Resume(GlobalContext);
                }
                // ff is set whether or not a link was found, so a later change to qwc is ignored
                // until arm or __init clears ff.
                ff = true;
            }
        }
        public override void nzn(long ntp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            fh(GlobalContext);
            if (qwb & qwa.IsGood(GlobalContext)) {
                // The long is cast to double, so magnitudes above 2^53 lose precision; for
                // example, 9007199254740993 is written as 9007199254740992.
                qwa.WriteValueAsDouble((double)ntp, GlobalContext);
            }
        }
        public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        /// <summary>
        /// Forces the one-time check in fh first, so qwb is decided even when no read or write has
        /// happened yet.
        /// </summary>
        public override bool qvy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            fh(GlobalContext);
            result = qwb;
            return result;
        }
    }
}
