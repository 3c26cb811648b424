/*
 * Binds one client, ami, to three optional numeric online variables, lao, lap and laq, and one
 * boolean, lar, and forwards reads and writes to them. Writers pass ami and the fixed argument 5
 * to WriteValue, and readers narrow with REAL_TO_INT or REAL_TO_DINT. Each member first compares
 * its variable with Constants2.NullObject and, when it is unbound, does nothing or returns 0 or
 * false. las and lau both use lao, and jkd and lat both use lap.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{

    public class ScrollLinks
        {
        /// <summary>
        /// Passed with every write and read at write time, so changing it through SetClientData
        /// affects only later writes.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ami;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue lao;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue lap;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue laq;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable lar;

        /// <summary>
        /// Every link starts cleared, because arm runs __init.
        /// </summary>
        public ScrollLinks(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext l = (__GlobalContext)GlobalContext; this.arm(false, false, GlobalContext); }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            this.ami = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)null;
            this.lao = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue)null;
            this.lap = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue)null;
            this.laq = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue)null;
            this.lar = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)null;
            }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ScrollLinks l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ScrollLinks(GlobalContext);
            l0.__MOVE(this, GlobalContext);
            return l0;
            }
        /// <summary>
        /// Only the five references are copied, so a copy made by __getDeepCopy shares the client
        /// and all variables with the original.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ScrollLinks l = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ScrollLinks)obj;
            this.ami = l.ami;
            this.lao = l.lao;
            this.lap = l.lap;
            this.laq = l.laq;
            this.lar = l.lar;
            }
        /// <summary>
        /// Both flags are ignored and the result is always false.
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
        /// The int becomes a float before writing; past 2^24 it may round, so 33554433 is written
        /// as 33554432.
        /// </summary>
        public virtual void las(int kqa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            // IF

            if (this.lao != l.Visuelembase.Constants2.NullObject)
                { 
                this.lao.WriteValue((float)kqa, this.ami, (short)5, GlobalContext);
                }
            }
        /// <summary>
        /// The short is passed to WriteValue without a float conversion.
        /// </summary>
        public virtual void jkd(short jhq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            // IF

            if (this.lap != l.Visuelembase.Constants2.NullObject)
                { 
                this.lap.WriteValue(jhq, this.ami, (short)5, GlobalContext);
                }
            }
        /// <summary>
        /// An unbound lap gives 0, which callers cannot tell apart from a stored 0.
        /// </summary>
        public virtual short lat(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            short l0 = (short)0;
            // IF

            if (l.Visuelembase.Constants2.NullObject != this.lap)
                { 
                l0 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(this.lap.GetValue(GlobalContext));
                }
            return l0;
            }
        /// <summary>
        /// The long is cast to float, which keeps only 24 significant bits, so 2^40 + 1 is written
        /// as 2^40.
        /// </summary>
        public virtual void jkc(long kpo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            // IF

            if (this.laq != l.Visuelembase.Constants2.NullObject)
                { 
                this.laq.WriteValue((float)kpo, this.ami, (short)5, GlobalContext);
                }
            }
        /// <summary>
        /// The result is always false and carries no status.
        /// </summary>
        public virtual bool SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            bool l = false;
            this.ami = qo;
            return l;
            }
        /// <summary>
        /// lao is narrowed to an int by REAL_TO_DINT, or 0 when it is unbound.
        /// </summary>
        public virtual int lau(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            int l0 = 0;
            // IF

            if (l.Visuelembase.Constants2.NullObject != this.lao)
                { 
                l0 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT(this.lao.GetValue(GlobalContext));
                }
            return l0;
            }
        /// <summary>
        /// lar is read only when lao and lap are bound too; if either is missing the result is
        /// false whatever lar holds. The &amp; operators evaluate all three comparisons, none of
        /// which has side effects.
        /// </summary>
        public virtual bool lav(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            bool l0 = false;
            // IF

            if (l.Visuelembase.Constants2.NullObject != this.lar & l.Visuelembase.Constants2.NullObject != this.lao & l.Visuelembase.Constants2.NullObject != this.lap)
                { 
                l0 = this.lar.GetValue(GlobalContext);
                }
            return l0;
            }
        }
}
