/*
 * Pairs a ValueBinding element with a long handle, and both start empty. Construction and
 * ResetState run __init, which clears Element to null and Handle to 0, and __getDeepCopy creates
 * such an empty instance and fills it through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using VisuGenerated = PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using BoolWrapper = PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper;
    using System;
    
    public class ClientBinding
    {
        
        public VisuGenerated.visuelembase.ValueBinding Element;
        
        public long Handle;
        
        public ClientBinding(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.Element = null;
            this.Handle = 0;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            ClientBinding local = new ClientBinding(GlobalContext);
            // Handle is copied as a value, so changing it on the copy leaves this binding
            // unchanged.
            local.__MOVE(this, GlobalContext);
            return local;
        }
        
        /// <summary>
        /// Element is shared by reference between copies.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ClientBinding typedObj = ((ClientBinding)(obj));
            this.Element = typedObj.Element;
            this.Handle = typedObj.Handle;
        }
        
        public virtual bool ResetState(bool isReset, bool isRetained, IGlobalContext GlobalContext)
        {
            // The flags are ignored and false is always returned; a call drops the element
            // reference and sets the handle back to 0.
            this.__init(GlobalContext);
            bool result = false;
            
            return result;
        }
    }
}
