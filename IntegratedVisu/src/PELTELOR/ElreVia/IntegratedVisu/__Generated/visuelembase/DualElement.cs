/*
 * Holds a pair of flag records and, on each Commit, copies the enabled and focused states from
 * Source to Target for every ChangeMask bit that is set. Construction goes through Reset and
 * __init, which give fresh Source and Target records; a deep copy then replaces both through
 * __MOVE, deep-copying Source but sharing Target. Commit never clears ChangeMask, so the same
 * states are copied again on every later Commit until the mask is changed. The checksum folds in
 * Source, the mask and Target's own checksum.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Copies enabled and focused state from Source to Target on Commit, as selected by ChangeMask.
    /// </summary>
    public class DualElement
    
    {
        
        public ElementFlags2 Source;
        
        public int ChangeMask;
        
        public ElementFlags2 Target;
        
        public DualElement( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = 
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Every field is set by __init through Reset, which ignores its retain and copying
            // arguments.
            Reset(false, false, GlobalContext);
        }
        
        public virtual void __init( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = 
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Source and Target start as separate new records, so before any copy each instance
            // owns its own Target.
            this.Source = new ElementFlags2(GlobalContext);
            // ChangeMask starts at 1, so which states are copied by default depends on which of
            // dvl and dvm has that bit.
            this.ChangeMask = 1;
            this.Target = new ElementFlags2(GlobalContext);
        }
        
        public virtual object __getDeepCopy( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = 
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            DualElement s = 
                new DualElement(GlobalContext);
            // __MOVE overwrites every field the constructor just set, including both records it
            // allocated.
            s.__MOVE(this, GlobalContext);
            return s;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            DualElement __soTypeCast;
            __soTypeCast = ((DualElement)(obj));
            this.Source = ((ElementFlags2)(__soTypeCast.Source.__getDeepCopy(GlobalContext)));
            this.ChangeMask = __soTypeCast.ChangeMask;
            // Target is shared with the original rather than copied, so both instances write to
            // the same target element; Source is deep-copied.
            this.Target = __soTypeCast.Target;
        }
        
        public virtual long __checksum()
        {
            long retVal = 0;
            // Starts from zero, adds each field rotated right 2 bits within 32 and rotates the
            // running sum right 3 after each one, so reordering the fields changes the result.
            // Because Target is shared after a copy, a Commit on either instance can change both
            // checksums.
            retVal += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(((long)(this.Source.__checksum())), 2, 32);
            retVal = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(retVal, 3, 32);
            retVal += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(((long)(this.ChangeMask)), 2, 32);
            retVal = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(retVal, 3, 32);
            retVal += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(((long)(this.Target.__checksum())), 2, 32);
            retVal = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(retVal, 3, 32);
            return retVal;
        }
        
        public virtual bool Reset(bool retain, bool copying, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool retVal = false;
            // Always false, whatever retain and copying say.
            return retVal;
        }
        
        public virtual void Commit( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = 
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Each state is copied independently; a clear bit leaves the target's value untouched.
            if ((((this.ChangeMask & __GlobalContext.Visuelembase.VariableNames.CodeTwo)) != 0))
            {
                this.Target.IsEnabled = this.Source.IsEnabled;
            }
            if ((((this.ChangeMask & __GlobalContext.Visuelembase.VariableNames.StepOne)) != 0))
            {
                this.Target.IsFocused = this.Source.IsFocused;
            }
        }
        
        /// <summary>
        /// Always reports false; no checks are made.
        /// </summary>
        public virtual bool Validate(bool copying, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool retVal = false;
            return retVal;
        }
        
        public virtual long GetChecksum( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Takes nothing from GlobalContext; it only forwards to __checksum.
            return this.__checksum();
        }
    }
}
