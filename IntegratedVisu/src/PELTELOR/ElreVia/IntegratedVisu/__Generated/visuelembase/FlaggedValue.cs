/*
 * Chooses an output value from a ColorMasks source according to bit flags and an active switch,
 * then clears the flags. ReadValue hands the chosen value to the caller through wrappers, while
 * Commit stores it in OutputValue. Both read Flags and then zero it, so whichever of the two runs
 * first consumes the pending flags. __checksum folds every field, including the source's own
 * checksum, into one number. __getDeepCopy and __MOVE give each copy its own ColorMasks.
 */
using System;


namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class FlaggedValue
    
    {
        
        public bool IsActive;
        
        public ColorMasks Source;
        
        public long DefaultValue;
        
        public int Flags;
        
        public long OutputValue;
        
        public FlaggedValue( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = 
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            Reset(false, false, GlobalContext);
        }
        
        /// <summary>
        /// OutputValue is not reset here, so Reset keeps the last committed value; only a new
        /// instance starts with it at 0.
        /// </summary>
        public virtual void __init( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = 
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.IsActive = false;
            this.Source = new ColorMasks(GlobalContext);
            this.DefaultValue = 0;
            this.Flags = 0;
        }
        
        public virtual object __getDeepCopy( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = 
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            FlaggedValue s = 
                new FlaggedValue(GlobalContext);
            s.__MOVE(this, GlobalContext);
            return s;
        }
        
        /// <summary>
        /// Source is deep-copied rather than shared, so later changes to one instance's masks do
        /// not reach the other.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            FlaggedValue __soTypeCast;
            __soTypeCast = ((FlaggedValue)(obj));
            this.IsActive = __soTypeCast.IsActive;
            this.Source = ((ColorMasks)(__soTypeCast.Source.__getDeepCopy(GlobalContext)));
            this.DefaultValue = __soTypeCast.DefaultValue;
            this.Flags = __soTypeCast.Flags;
            this.OutputValue = __soTypeCast.OutputValue;
        }
        
        /// <summary>
        /// Starts from zero, so instances with equal fields give the same checksum in every run.
        /// Each field is rotated right by 2 and the total by 3 within 32
        /// bits.
        /// </summary>
        public virtual long __checksum()
        {
            long retVal = 0;
            // The bool is mapped to one of two fixed constants rather than to 0 and 1, and masked
            // to 32 bits. Because the total is rotated after each addition, swapping the values of
            // two fields changes the result.
            retVal += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(((((long)(this.IsActive? 65552:131840))) & 4294967295), 2, 32);
            retVal = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(retVal, 3, 32);
            // Source adds its own checksum, so a change inside the masks also changes this one.
            retVal += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(((long)(this.Source.__checksum())), 2, 32);
            retVal = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(retVal, 3, 32);
            retVal += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(this.DefaultValue, 2, 32);
            retVal = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(retVal, 3, 32);
            retVal += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(((long)(this.Flags)), 2, 32);
            retVal = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(retVal, 3, 32);
            retVal += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(this.OutputValue, 2, 32);
            retVal = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(retVal, 3, 32);
            return retVal;
        }
        
        public virtual bool Reset(bool retain, bool copying, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool retVal = false;
            return retVal;
        }
        
        /// <summary>
        /// Returns false on every path; the outcome travels through result and isSet. With SizeOne
        /// set and IsActive true, result gets ColorMaskLow if ModeTwoFiftySix is set and fallback
        /// otherwise, and isSet becomes true. In every other case isSet becomes false, and result
        /// is written only when ModeSixteen is set. With neither flag, the caller's earlier value
        /// stays in result.
        /// </summary>
        public virtual bool ReadValue(long fallback, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper result, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper isSet, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = 
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool retVal = false;
            if ((((this.Flags & __GlobalContext.Visuelembase.VariableNames.SizeOne)) != 0) 
                        && this.IsActive)
            {
                // The two tests are complementary, so exactly one of the two assignments runs.
                if ((((this.Flags & __GlobalContext.Visuelembase.VariableNames.ModeTwoFiftySix)) != 0))
                {
                    result.value = this.Source.ColorMaskLow;
                }
                if ((((this.Flags & __GlobalContext.Visuelembase.VariableNames.ModeTwoFiftySix)) == 0))
                {
                    result.value = fallback;
                }
                isSet.value = true;
            }
            else
            {
                if ((((this.Flags & __GlobalContext.Visuelembase.VariableNames.ModeSixteen)) != 0))
                {
                    result.value = this.Source.ColorMaskHigh;
                }
                isSet.value = false;
            }
            // Clearing Flags makes each set of flags apply to a single read or commit. A second
            // call without new flags takes the else branch and, with Flags 0, writes no value.
            this.Flags = 0;
            return retVal;
        }
        
        /// <summary>
        /// Same decision as ReadValue, but the result goes to OutputValue, and DefaultValue takes
        /// the place of the fallback argument. Example: with SizeOne and ModeTwoFiftySix set but
        /// IsActive false, the else branch runs, and OutputValue changes only if the ModeSixteen
        /// bit is also set.
        /// </summary>
        public virtual void Commit( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = 
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            if ((((this.Flags & __GlobalContext.Visuelembase.VariableNames.SizeOne)) != 0) 
                        && this.IsActive)
            {
                if ((((this.Flags & __GlobalContext.Visuelembase.VariableNames.ModeTwoFiftySix)) != 0))
                {
                    this.OutputValue = this.Source.ColorMaskLow;
                }
                if ((((this.Flags & __GlobalContext.Visuelembase.VariableNames.ModeTwoFiftySix)) == 0))
                {
                    this.OutputValue = this.DefaultValue;
                }
            }
            else
            {
                if ((((this.Flags & __GlobalContext.Visuelembase.VariableNames.ModeSixteen)) != 0))
                {
                    this.OutputValue = this.Source.ColorMaskHigh;
                }
            }
            this.Flags = 0;
        }
        
        public virtual long GetChecksum( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            return this.__checksum();
        }
    }
}
