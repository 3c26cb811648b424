/*
 * Copies characters into a target char buffer at a running position. It writes a '\0' after the
 * copied text and refuses any append that would not fit under MaxLength. LoadMaxLength must set
 * MaxLength before appends, because __init leaves it at 0. With a limit of 0, an append of length
 * 1 at position 0 gives 0 + 1 + 1 > 0 and is rejected. AppendString picks either the array
 * returned by fsa or the text's own characters and passes it to AppendChars. The position lives in
 * a ShortWrapper so successive appends continue where the last one ended.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    ///  [[ignore]]
    /// </summary>
    public class TextFormatter2
    {
        public short MaxLength;

        public TextFormatter2(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            ResetState(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            MaxLength = 0;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            TextFormatter2 __VISUELEMBASE_TEXTFORMATTER2__LOCAL__ = new TextFormatter2(GlobalContext);
            __VISUELEMBASE_TEXTFORMATTER2__LOCAL__.__MOVE(this, GlobalContext); return __VISUELEMBASE_TEXTFORMATTER2__LOCAL__;
        }

        public virtual void __MOVE(object obj,
                                   IGlobalContext GlobalContext)
        {
            TextFormatter2 src = (TextFormatter2)obj;
            MaxLength = src.MaxLength;
        }

        public virtual bool ResetState(bool __DisableEN__, bool __DisableENO__, IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            __init(GlobalContext);
            bool ResetState = false;
            return ResetState;
        }

        public virtual bool AppendChars(char[] source,
                                        char[] target,
                                        short length,
                                        short sourceOffset,
                                        ShortWrapper targetPosition,
                                        IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            // The result stays false on every path. A caller can tell a skipped append only
            // because targetPosition did not move.
            bool AppendChars    = false;
            char[] __pn__source     = null;
            char[] __pn__target     = null;
            short __loc = 0;
            // The `|` operator evaluates both tests. If either buffer equals
            // Constants2.NullObject, the method returns with target and position untouched.
            if ((source == __Global.Visuelembase.Constants2.NullObject) | (target == __Global.Visuelembase.Constants2.NullObject))
            {
                return AppendChars;
            }
            // A zero or negative length writes nothing, not even a terminator.
            if (!(length > 0))
            {
                // empty string
                return AppendChars;
            }
            // The +1 reserves room for the terminator. With MaxLength 10 and position 5, length 4
            // gives 10, which is not above 10, so characters go to slots 5 to 8 and '\0' to slot
            // 9. Length 5 gives 11 and is refused.
            if ((targetPosition.value + length + 1) > MaxLength)
            {
                // string buffer overflow
                return AppendChars;
            }
            __pn__source = source;
            __pn__target = target;
            // Copies source[sourceOffset .. sourceOffset + length - 1] into target[position ..
            // position + length - 1]. The size check covers only the target, so source must hold
            // at least sourceOffset + length characters or indexing throws.
            for (__loc = 0; !(__loc > length - 1); __loc++)
            {
                __pn__target[targetPosition.value + __loc] = (char)(__pn__source[sourceOffset + __loc] & 65535);
            }
            // After the loop __loc equals length, so '\0' lands just past the copied text. The
            // position then points at that terminator, and the next append overwrites it.
            __pn__target[targetPosition.value + __loc] = '\0';
            targetPosition.value = (short)(targetPosition.value + length);
            return AppendChars;
        }

        public virtual void Release(IGlobalContext GlobalContext)
        {
        }

        public virtual void LoadMaxLength(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            // With a StackBuffer present, the limit is taken from Commands.CurrentIndex. Otherwise
            // it is the WORD constant DefaultTimeout converted to INT. Both values are then cast
            // to short.
            if (__Global.Visuelembase.Commands.StackBuffer != __Global.Visuelembase.Constants2.NullObject)
            {
                // Taking the active buffer size
                MaxLength = (short)(__Global.Visuelembase.Commands.CurrentIndex);
            }
            else
            {
                // Size of fixed buffer
                MaxLength = (short)(__ConversionFunctions.WORD_TO_INT(__Global.Visuelembase.Constants2.DefaultTimeout));
            }
        }

        public virtual bool AppendString(__IecString text,
                                         char[] target,
                                         short sourceOffset,
                                         ShortWrapper targetPosition,
                                         IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            bool AppendString    = false;
            char[] __translated    = null;
            short __textLength    = 0;
            short __loc = 0;
            // __textLength is computed on the raw characters with Stringutils.eba and is used only
            // in the fallback branch.
            __textLength = (short)(__ConversionFunctions.DINT_TO_INT(__Global.Stringutils.eba(text.value, GlobalContext)));
            __translated = (char[])(__Global.Visuelembase.fsa(__Global.Visuelembase.Commands.SystemName.value, text.value, GlobalContext));
            __loc = (short)(__ConversionFunctions.DINT_TO_INT(__Global.Visuelembase.GetStringLength(__translated, GlobalContext)));
            // A positive length for the array returned by fsa selects that array; a zero length
            // falls back to text.value. Both calls start reading at offset 0. AppendString returns
            // false whether or not anything was appended.
            if (__loc > 0)
            {
                AppendChars(__translated, target, __loc, 0, targetPosition, GlobalContext);
            }
            else
            {
                AppendChars(text.value, target, __textLength, 0, targetPosition, GlobalContext);
            }
            return AppendString;
        }
    }
}
