/*
 * Keeps one output link, lbr, and sends a short code through it as a float. Construction calls
 * arm, which calls __init and clears lbr, so the link must be assigned afterwards before kms can
 * write anything. kms compares lbr with Constants2.NullObject first. __getDeepCopy builds a new
 * instance and __MOVE copies the lbr reference, so both instances write to the same target.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{

    /// <summary>
    /// Holds the error reporting link lbr.
    /// </summary>
    public class ErrorHandlingLinks
        {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue lbr;

        /// <summary>
        /// arm is virtual and is called from the constructor, so an override in a derived class
        /// runs before that class's own constructor body.
        /// </summary>
        public ErrorHandlingLinks(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext l = (__GlobalContext)GlobalContext; this.arm(false, false, GlobalContext); }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            this.lbr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue)null;
            }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ErrorHandlingLinks l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ErrorHandlingLinks(GlobalContext);
            l0.__MOVE(this, GlobalContext);
            return l0;
            }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ErrorHandlingLinks l = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ErrorHandlingLinks)obj;
            this.lbr = l.lbr;
            }
        /// <summary>
        /// Both flags are ignored and the result is always false; the only effect is clearing lbr
        /// through __init.
        /// </summary>
        public virtual bool arm(bool clb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            { 
            this.__init(GlobalContext);
            bool l = false;
            return l;
            }
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        /// <summary>
        /// kmt is written as float with the given qo and code 5, not with any stored client data;
        /// nothing is written when lbr equals E.yd.
        /// </summary>
        public virtual void kms(short kmt, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            // IF

            if (this.lbr != l.Visuelembase.Constants2.NullObject)
                { 
                // The float conversion is exact for every short, so kmt = -7, for example, arrives
                // as -7.0f. ErrorBindings.SetValue differs here, because it passes the short
                // unconverted.
                this.lbr.WriteValue((float)kmt, qo, (short)5, GlobalContext);
                }
            }
        }
}
