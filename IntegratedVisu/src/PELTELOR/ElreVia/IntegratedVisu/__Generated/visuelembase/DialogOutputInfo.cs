/*
 * Holds one untyped value, PieceValue, and exposes it through IVisuStructDialogOutputInfo.
 * Construction and Reset both clear it to null. A copy shares the same object reference, so an
 * original and its copy refer to one value until either field is reassigned.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using System;
    using System.Linq;
    using System.Text;
    using PELTELOR.ElreVia;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuGenerated;

    public class DialogOutputInfo : IVisuStructDialogOutputInfo
    {
        
        /// <summary>
        /// May hold any object or null. Nothing here checks its type.
        /// </summary>
        public object PieceValue;
        
        public DialogOutputInfo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            this.PieceValue = null;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            visuelembase.DialogOutputInfo tmp = new visuelembase.DialogOutputInfo(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            visuelembase.DialogOutputInfo __tmpo = ((visuelembase.DialogOutputInfo)(obj));
            // Only the reference is copied, so both instances point at the same object.
            this.PieceValue = __tmpo.PieceValue;
        }
        
        public virtual bool Reset(bool reinit, bool recursive, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Both flags are ignored. The value is always set back to null, and false is returned.
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Used by external code to get the field.
        /// </summary>
        public object Get_piecvalue()
        {
            // Returns null after construction or Reset until something assigns the field.
            return this.PieceValue;
        }
    }
}
