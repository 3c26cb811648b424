/*
 * Holds the links a text input reads from and writes to, with small accessors that turn an absent
 * link into a default. Construction goes through arm to __init, which sets all six links to null.
 * Callers then assign the links directly, and set the client data through SetClientData. Four
 * readers each map to one boolean link; lad returns the string link's value in a new __IecString,
 * and lac writes false into one boolean link, passing the stored client data along.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{

    /// <summary>
    /// Holds links for the text input: a client data reference (ami), a string link (kzq) and four
    /// boolean links. Every reader checks its link against l.Visuelembase.Constants2.NullObject and falls back to a
    /// default when they are equal.
    /// </summary>
    public class TextInputLinks
        {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ami;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding kzq;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable kzu;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable kzv;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable kzw;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable kzx;

        public TextInputLinks(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext l = (__GlobalContext)GlobalContext; this.arm(false, false, GlobalContext); }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            // ami is read only by lac, which passes it to ApplyValue; SetClientData is the method
            // that replaces it.
            this.ami = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)null;
            this.kzq = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding)null;
            this.kzu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)null;
            this.kzv = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)null;
            this.kzw = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)null;
            this.kzx = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)null;
            }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextInputLinks l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextInputLinks(GlobalContext);
            l0.__MOVE(this, GlobalContext);
            return l0;
            }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextInputLinks l = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextInputLinks)obj;
            // All fields are copied as references; a deep copy of TextInputLinks shares its link objects with
            // the source.
            this.ami = l.ami;
            this.kzq = l.kzq;
            this.kzu = l.kzu;
            this.kzv = l.kzv;
            this.kzw = l.kzw;
            this.kzx = l.kzx;
            }
        public virtual bool arm(bool clb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            { 
            // Both flag arguments are ignored; the reset clears all six links and returns false.
            this.__init(GlobalContext);
            bool l = false;
            return l;
            }
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        /// <summary>
        /// The method names do not follow the field order: kzy reads kzv, kzz reads kzw, laa reads
        /// kzx and lab reads kzu.
        /// </summary>
        public virtual bool kzy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            bool l0 = false;
            // IF

            if (this.kzv != l.Visuelembase.Constants2.NullObject)
                { 
                l0 = this.kzv.GetValue(GlobalContext);
                }
            return l0;
            }
        /// <summary>
        /// kzz and lac share kzw: this one reads it, and lac writes false into it.
        /// </summary>
        public virtual bool kzz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            bool l0 = false;
            // IF

            if (this.kzw != l.Visuelembase.Constants2.NullObject)
                { 
                l0 = this.kzw.GetValue(GlobalContext);
                }
            return l0;
            }
        public virtual bool laa(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            bool l0 = false;
            // IF

            if (this.kzx != l.Visuelembase.Constants2.NullObject)
                { 
                l0 = this.kzx.GetValue(GlobalContext);
                }
            return l0;
            }
        public virtual bool lab(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            bool l0 = false;
            // IF

            if (this.kzu != l.Visuelembase.Constants2.NullObject)
                { 
                l0 = this.kzu.GetValue(GlobalContext);
                }
            return l0;
            }
        /// <summary>
        /// Returns false in every case, so the result carries no success information.
        /// </summary>
        public virtual bool SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            bool l = false;
            this.ami = qo;
            return l;
            }
        public virtual bool lac(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            bool l0 = false;
            // IF

            if (this.kzw != l.Visuelembase.Constants2.NullObject)
                { 
                // Writes false into kzw, passing ami as stored (null if SetClientData has not been
                // called since the last reset) and the short value 8 unchanged.
                this.kzw.ApplyValue(false, this.ami, (short)8, GlobalContext);
                }
            // The result is the initial false whether or not the write happened, so callers cannot
            // tell from it whether kzw was linked.
            return l0;
            }
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString lad(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            // A new string is built on every call, so each caller gets its own __IecString
            // instance.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
            // IF

            if (this.kzq != l.Visuelembase.Constants2.NullObject)
                { 
                // __MOVE copies the link's current value into the new string; if kzq equals
                // NullObject, the string is returned as constructed.
                l0.__MOVE(this.kzq.GetValue(GlobalContext));
                }
            return l0;
            }
        }
}
