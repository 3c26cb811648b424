/*
 * Holds one owner value reference and five Boolean variable references for a caller to fill in.
 * The constructor goes through arm into __init, so a new object has all six references null.
 * __getDeepCopy builds such an empty object and then uses __MOVE to take each reference from the
 * source. The result is a second holder aimed at the same six objects. Changes made through either
 * holder to a shared variable are therefore visible through the other.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer {
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using System;
    
    /// <summary>
    /// Holds style references that start null. __MOVE copies the references, not the objects, so a
    /// copy shares them with the original.
    /// </summary>
    public class Usn
    {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue uso;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable usp;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable usq;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable usr;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable uss;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable ust;
        
        public Usn(IGlobalContext GlobalContext)
        {
            // Throws InvalidCastException if the context is not a __GlobalContext, before any
            // field is touched.
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.uso = null;
            this.usp = null;
            this.usq = null;
            this.usr = null;
            this.uss = null;
            this.ust = null;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            // Built through the constructor, so its fields are null for a moment before __MOVE
            // fills them.
            Usn __dcSelf = new Usn(GlobalContext);
            __dcSelf.__MOVE(this, GlobalContext);
            return __dcSelf;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // A null obj throws NullReferenceException at the first assignment, and any other type
            // throws InvalidCastException.
            Usn orig = ((Usn)(obj));
            this.uso = orig.uso;
            this.usp = orig.usp;
            this.usq = orig.usq;
            this.usr = orig.usr;
            this.uss = orig.uss;
            this.ust = orig.ust;
        }
        
        /// <summary>
        /// dfq and baj are never read. Every call nulls all six references and always returns
        /// false.
        /// </summary>
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool rd = ((bool)(default(bool)));
            return rd;
        }
    }
}
