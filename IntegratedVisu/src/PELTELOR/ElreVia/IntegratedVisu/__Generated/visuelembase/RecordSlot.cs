/*
 * Applies selected text-style changes to a shared Target on each Commit: font face, font colour,
 * font style and height come from Source, the text style and size are cut out of RawBits by two
 * masks, and an explicit text colour comes from ColorValue. ChangeFlags chooses which of these six
 * changes run, several can run in one Commit, and Commit never clears it, so every later Commit
 * repeats them. A deep copy gets its own Source but keeps the original's Target, and the checksum
 * folds in all seven fields, Target's own checksum included.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Applies pending font, colour and style changes from Source and the raw fields to the Target
    /// text style. Each ChangeFlags bit selects one change.
    /// </summary>
    public class RecordSlot
    
    {
        
        public long LowBitMask;
        
        public long HighBitMask;
        
        /// <summary>
        /// Source is only read, during Commit, and is deep-copied when the slot is copied.
        /// </summary>
        public FontSettings Source;
        
        /// <summary>
        /// Written to Target.Color only when the SwitchOne bit is set.
        /// </summary>
        public long ColorValue;
        
        public long RawBits;
        
        public int ChangeFlags;
        
        public TextStyle Target;
        
        public RecordSlot( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = 
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // All fields come from __init through Reset, which ignores its retain and copying
            // arguments and always returns false.
            Reset(false, false, GlobalContext);
        }
        
        public virtual void __init( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = 
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // LowBitMask 3 keeps bits 0 and 1 of RawBits and HighBitMask 12 keeps bits 2 and 3.
            // For RawBits 6 that gives Style 2 and Size 4; the high part is not shifted down.
            this.LowBitMask = 3;
            this.HighBitMask = 12;
            this.Source = new FontSettings(GlobalContext);
            this.ColorValue = 4278190080;
            this.RawBits = 0;
            // With ChangeFlags zero every test in Commit fails, so a new slot leaves Target
            // untouched until a bit is set.
            this.ChangeFlags = 0;
            this.Target = new TextStyle(GlobalContext);
        }
        
        public virtual object __getDeepCopy( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = 
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            RecordSlot s = 
                new RecordSlot(GlobalContext);
            // __MOVE replaces every field the constructor just set, including the Source and
            // Target it allocated.
            s.__MOVE(this, GlobalContext);
            return s;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            RecordSlot __soTypeCast;
            __soTypeCast = ((RecordSlot)(obj));
            this.LowBitMask = __soTypeCast.LowBitMask;
            this.HighBitMask = __soTypeCast.HighBitMask;
            this.Source = ((FontSettings)(__soTypeCast.Source.__getDeepCopy(GlobalContext)));
            this.ColorValue = __soTypeCast.ColorValue;
            this.RawBits = __soTypeCast.RawBits;
            this.ChangeFlags = __soTypeCast.ChangeFlags;
            // Target is shared with the original, so committing either instance changes the same
            // style object.
            this.Target = __soTypeCast.Target;
        }
        
        public virtual long __checksum()
        {
            // Starts at zero; each field is rotated right 2 bits within 32 and added, and the
            // running sum is rotated right 3 after each, so moving a field changes the result.
            long retVal = 0;
            retVal += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(this.LowBitMask, 2, 32);
            retVal = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(retVal, 3, 32);
            retVal += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(this.HighBitMask, 2, 32);
            retVal = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(retVal, 3, 32);
            retVal += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(((long)(this.Source.__checksum())), 2, 32);
            retVal = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(retVal, 3, 32);
            retVal += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(this.ColorValue, 2, 32);
            retVal = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(retVal, 3, 32);
            retVal += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(this.RawBits, 2, 32);
            retVal = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(retVal, 3, 32);
            retVal += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(((long)(this.ChangeFlags)), 2, 32);
            retVal = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(retVal, 3, 32);
            // Target's checksum is included, so changes made through another slot that shares
            // Target alter this result too.
            retVal += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(((long)(this.Target.__checksum())), 2, 32);
            retVal = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(retVal, 3, 32);
            return retVal;
        }
        
        public virtual bool Reset(bool retain, bool copying, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool retVal = false;
            return retVal;
        }
        
        public virtual void Commit( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = 
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Each test reads its own bit, so the steps are independent except for the text
            // colour, which depends on their order.
            if ((((this.ChangeFlags & __GlobalContext.Visuelembase.VariableNames.LevelTwo)) != 0))
            {
                // The face name goes through the existing face-name object's __MOVE, so
                // Target.Font keeps that object rather than pointing at Source's.
                this.Target.Font.FaceName.__MOVE(this.Source.FaceName);
            }
            if ((((this.ChangeFlags & __GlobalContext.Visuelembase.VariableNames.LevelThirtyTwo)) != 0))
            {
                // The text colour follows the font colour only while the two are equal, so a text
                // colour set separately is kept. This test must come before the font colour is
                // overwritten, or it would compare against the new value.
                if ((this.Target.Color == this.Target.Font.Color))
                {
                    // The mask keeps only the low 32 bits of the colour.
                    this.Target.Color = ((((long)(this.Source.Color))) & 4294967295);
                }
                // The font colour is set whenever this bit is on, whatever the text colour was.
                this.Target.Font.Color = ((((long)(this.Source.Color))) & 4294967295);
            }
            if ((((this.ChangeFlags & __GlobalContext.Visuelembase.VariableNames.LevelEight)) != 0))
            {
                // Only the low 32 bits of Source.Style are kept.
                this.Target.Font.Style = ((((long)(this.Source.Style))) & 4294967295);
            }
            if ((((this.ChangeFlags & __GlobalContext.Visuelembase.VariableNames.LevelFour)) != 0))
            {
                // Height is assigned without masking.
                this.Target.Font.Height = this.Source.Height;
            }
            if ((((this.ChangeFlags & __GlobalContext.Visuelembase.VariableNames.LevelSixtyFour)) != 0))
            {
                // With the default masks Style is 0 to 3 and Size is one of 0, 4, 8 or 12, since
                // bits 2 and 3 stay in place.
                this.Target.Style = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_INT((this.RawBits & this.LowBitMask));
                this.Target.Size = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_INT((this.RawBits & this.HighBitMask));
            }
            // Checked last, so an explicit ColorValue overrides a text colour just taken from the
            // font colour in the same commit.
            if ((((this.ChangeFlags & __GlobalContext.Visuelembase.VariableNames.SwitchOne)) != 0))
            {
                // Masked to the low 32 bits like the other colours; the default ColorValue already
                // fits, so it passes through unchanged.
                this.Target.Color = ((((long)(this.ColorValue))) & 4294967295);
            }
        }
        
        public virtual bool Validate(bool copying, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Always reports false; nothing is checked.
            bool retVal = false;
            return retVal;
        }
        
        public virtual long GetChecksum( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Forwards to __checksum; GlobalContext is not used.
            return this.__checksum();
        }
    }
}
