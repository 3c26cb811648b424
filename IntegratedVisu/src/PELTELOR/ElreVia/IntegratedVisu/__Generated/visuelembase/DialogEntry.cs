/*
 * Holds an ElementLayout header plus a label string and a hint string. The constructor runs Reset,
 * whose __init creates all three parts. __getDeepCopy builds a new entry first, so that __MOVE has
 * existing Label and Hint strings to copy into while it replaces the header with a copy.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    
    public class DialogEntry
    {
        
        public visuelembase.ElementLayout Header;
        
        public __IecString Label;
        
        public __IecString Hint;
        
        public DialogEntry(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            this.Header = new visuelembase.ElementLayout(GlobalContext);
            // Both strings must exist before __MOVE runs, because __MOVE writes into them instead
            // of replacing them.
            this.Label = new __IecString();
            this.Hint = new __IecString();
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            // Constructing the new entry first is what gives __MOVE the target strings it needs.
            visuelembase.DialogEntry tmp = new visuelembase.DialogEntry(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            visuelembase.DialogEntry __tmpo = ((visuelembase.DialogEntry)(obj));
            // Header is deep-copied while Label and Hint are copied in place into existing
            // strings, so the copy shares none of them with the source.
            this.Header = ((visuelembase.ElementLayout)(__tmpo.Header.__getDeepCopy(GlobalContext)));
            this.Label.__MOVE(__tmpo.Label);
            this.Hint.__MOVE(__tmpo.Hint);
        }
        
        /// <summary>
        /// Both flags are ignored. Every call rebuilds the header and both strings and returns
        /// false.
        /// </summary>
        public virtual bool Reset(bool reinit, bool recursive, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
