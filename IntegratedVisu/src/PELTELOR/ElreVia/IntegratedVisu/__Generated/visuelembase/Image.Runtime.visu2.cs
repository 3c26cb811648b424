/*
 * Holds text formatting (style, size, alignment, font and color) with defaults restored by __init.
 * Clone and __getDeepCopy create a fresh instance and fill it through __MOVE, which also
 * deep-copies the nested FontSettings. __checksum folds every field, including the font's own
 * checksum, into a rotating sum.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class TextStyle : IVisuStructTextProperties, IDeeplyCloneable
    {
        public short Style;
        public short Size;
        public short Alignment;
        public FontSettings Font;
        public long Color;

        public TextStyle(IGlobalContext GlobalContext)
        {
            Reset((bool)false, (bool)false, GlobalContext);
            return;
        }

        /* initializes this instance */
        public virtual void __init(IGlobalContext GlobalContext)
        {
            // The constructor and Reset both pass through here, so either one restores Style 1,
            // Size 4, Alignment 0, a new FontSettings and the fixed Color value.
            this.Style = (short)(1);
            this.Size = (short)(4);
            this.Alignment = (short)(0);
            this.Font = new FontSettings(GlobalContext);
            this.Color = (long)(4278190080L);
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            TextStyle __tmp = new TextStyle(GlobalContext);
            __tmp.__MOVE((object)this, GlobalContext);
            return __tmp;
        }

        public object Clone(IGlobalContext GlobalContext)
        {
            return __getDeepCopy(GlobalContext);
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            TextStyle __tmpStruct = (TextStyle)obj;
            this.Style = (short)(__tmpStruct.Style);
            this.Size = (short)(__tmpStruct.Size);
            this.Alignment = (short)(__tmpStruct.Alignment);
            // The font is deep-copied, so changing a copy's font leaves the source's font intact.
            this.Font = (FontSettings)(__tmpStruct.Font.__getDeepCopy(GlobalContext));
            this.Color = (long)(__tmpStruct.Color);
        }

        public virtual long __checksum()
        {
            long checksum = 0L;
            // Each field is rotated right by 2 within 32 bits and added, then the running total is
            // rotated right by 3. This makes field order matter, so reordering these steps changes
            // every checksum.
            checksum += __Rotate.ror((long)this.Style, 2, 32);
            checksum = __Rotate.ror(checksum, 3, 32);
            checksum += __Rotate.ror((long)this.Size, 2, 32);
            checksum = __Rotate.ror(checksum, 3, 32);
            checksum += __Rotate.ror((long)this.Alignment, 2, 32);
            checksum = __Rotate.ror(checksum, 3, 32);
            checksum += __Rotate.ror(this.Font.__checksum(), 2, 32);
            checksum = __Rotate.ror(checksum, 3, 32);
            checksum += __Rotate.ror(this.Color, 2, 32);
            checksum = __Rotate.ror(checksum, 3, 32);
            return checksum;
        }

        public virtual bool Reset(bool retain, bool cold, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool __res = (bool)(false);
            return __res;
        }
    }
}
