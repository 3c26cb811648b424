/*
 * Derives the colours of one date-and-time element from style lookups and keeps them with its
 * style numbers. Construction runs Prepare, which runs __init, so every scheme and style is a
 * fresh object and every raw colour value is 0. Initialize then writes into those same objects: it
 * stores the variant, takes one of four branches (8, 9, 10 or anything else), and ends with a tail
 * that sets the rest the same way for all variants. The Get*, Clone* and Get*Value methods only
 * read this state, and __getDeepCopy with __MOVE copies it without sharing objects.
 */
using System;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    /// <summary>
    /// Holds the colour schemes, raw colour values and display styles of one date-and-time element.
    /// Get* methods return the stored instance, so changes made through the returned object show up
    /// in this element. Clone* methods return an independent deep copy.
    /// </summary>
    public class DateTimeElement2
    {
        /// <summary>
        /// Initialize tests this field only after writing its argument into it, so changing Variant
        /// directly recolours nothing until Initialize runs again. __MOVE copies it along with the
        /// colours.
        /// </summary>
        public short Variant;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme BaseColors;
        /// <summary>
        /// Initialize writes both halves in every branch. They are equal in variant 8, variants 9
        /// and 10 look each half up separately, and the fallback derives the secondary from the
        /// primary through CounterSample.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme TopColors;
        /// <summary>
        /// The halves are equal in variants 8, 9 and 10, because there the secondary copies the
        /// primary. Only the fallback branch looks up the secondary on its own, with the counter's
        /// ResultLow.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme BottomColors;
        /// <summary>
        /// The halves are equal except in variant 10, which looks up the primary with its own keys.
        /// In variant 8 the lookup is given TopColors.PrimaryColor, so the two schemes are linked
        /// there.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme AccentColors;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme TextColors;
        /// <summary>
        /// The fallback branch leaves this scheme alone, so for variants other than 8, 9 and 10 it
        /// keeps what it held before Initialize ran, which after __init is the constructor value.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme HighlightColors;
        /// <summary>
        /// This is separate from ShadowColorValue. The two come from different keys, and
        /// ShadowColors is written in the Initialize tail for every variant.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ShadowColors;
        /// <summary>
        /// The Initialize tail fills this from the major tick mark key and then copies it into
        /// LeftColors.PrimaryColor. GetLeftColorValue returns its low 32 bits.
        /// </summary>
        public long LeftColorValue;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme LeftColors;
        /// <summary>
        /// Filled from the minor tick mark key in the Initialize tail and copied into
        /// RightColors.PrimaryColor right after.
        /// </summary>
        public long RightColorValue;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme RightColors;
        /// <summary>
        /// Set in the Initialize tail from the scale label key with the red constant, and read
        /// back, masked, by GetFrameColorValue.
        /// </summary>
        public long FrameColorValue;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme FrameColors;
        /// <summary>
        /// Variant 8 bases both halves on the highlight colour. Every other variant sets primary
        /// and secondary from two separate time range border keys, so the halves can differ.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme CaptionColors;
        /// <summary>
        /// In variant 8 both halves mirror DigitColorValue. In other variants the shared block
        /// looks up primary and secondary separately.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme DigitColors;
        /// <summary>
        /// Initialize writes only its primary, and only outside variant 8. Its secondary is never
        /// set by Initialize.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme SeparatorColors;
        /// <summary>
        /// Initialize writes only the primary half. The secondary keeps the value given at
        /// construction or copied by __MOVE.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme WeekdayColors;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme HeaderColors;
        /// <summary>
        /// Initialize writes Version 1, ValueA 1 and ValueB 2. It is the only style here that gets
        /// a ValueB other than 0.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook DayStyle;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook MonthStyle;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook YearStyle;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook HourStyle;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook MinuteStyle;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook SecondStyle;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook WeekStyle;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ArrowStyle;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ButtonStyle;
        /// <summary>
        /// Read back through GetBackColorValue. For example, right after construction, with no
        /// Initialize call, that getter returns 0.
        /// </summary>
        public long BackColorValue;
        public long BorderColorValue;
        public long ShadowColorValue;
        public long DigitColorValue;
        /// <summary>
        /// The constructor calls Prepare, which runs __init, so every scheme and style field is
        /// non-null right after construction. The cast to VisualElements_Globals throws if
        /// GlobalContext is of another type.
        /// </summary>
        public DateTimeElement2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Prepare is virtual, so an override in a derived class runs here before that class's
            // own constructor body has run.
            Prepare(false, false, GlobalContext);
        }
        /// <summary>
        /// Resets every field to a fresh object or to zero. Call this before Initialize, not after,
        /// because it discards every colour that Initialize derived.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.Variant = ((short)(0));
            // Each call allocates new objects. A scheme obtained earlier through a Get* method
            // keeps its old values and no longer tracks this element.
            this.BaseColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            this.TopColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            this.BottomColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            this.AccentColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            this.TextColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            this.HighlightColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            this.ShadowColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            // The raw colour values restart at 0, so each Get*Value method returns 0 until
            // Initialize writes that value.
            this.LeftColorValue = ((long)(0));
            this.LeftColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            this.RightColorValue = ((long)(0));
            this.RightColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            this.FrameColorValue = ((long)(0));
            this.FrameColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            this.CaptionColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            this.DigitColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            this.SeparatorColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            this.WeekdayColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            this.HeaderColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            // The styles are also new objects. Initialize later writes Version, ValueA and ValueB
            // into these same instances rather than replacing them.
            this.DayStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            this.MonthStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            this.YearStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            this.HourStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            this.MinuteStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            this.SecondStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            this.WeekStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            this.ArrowStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            this.ButtonStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            this.BackColorValue = ((long)(0));
            this.BorderColorValue = ((long)(0));
            this.ShadowColorValue = ((long)(0));
            this.DigitColorValue = ((long)(0));
        }
        /// <summary>
        /// Builds a fresh instance and then overwrites it field by field with __MOVE, so the copy
        /// shares no scheme or style object with this one.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // The constructor already runs __init, so the new instance is complete before __MOVE
            // replaces each of its fields.
            DateTimeElement2 @__tmp__ = new DateTimeElement2(GlobalContext);
            // The return type is object, so callers cast it back, in the same way __MOVE casts its
            // own argument.
            @__tmp__.__MOVE(this, GlobalContext);
            return @__tmp__;
        }
        /// <summary>
        /// obj must be a DateTimeElement2, otherwise the cast throws. Each scheme and style is
        /// deep-copied rather than shared, so a later change to the source does not reach this
        /// element. Every field of source must be non-null.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // If obj is this same instance, every scheme and style is replaced by a deep copy of
            // itself. The values stay the same, but earlier references to the old objects stop
            // tracking this element.
            DateTimeElement2 source = ((DateTimeElement2)(obj));
            // Variant travels with the colours, so a copy reports the branch its colours came from
            // even though Initialize does not run on it.
            this.Variant = source.Variant;
            // Fields are copied in declaration order. If an exception occurs part way through,
            // this element keeps the fields already copied and the later ones unchanged.
            this.BaseColors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(source.BaseColors.__getDeepCopy(GlobalContext)));
            this.TopColors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(source.TopColors.__getDeepCopy(GlobalContext)));
            this.BottomColors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(source.BottomColors.__getDeepCopy(GlobalContext)));
            this.AccentColors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(source.AccentColors.__getDeepCopy(GlobalContext)));
            this.TextColors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(source.TextColors.__getDeepCopy(GlobalContext)));
            this.HighlightColors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(source.HighlightColors.__getDeepCopy(GlobalContext)));
            this.ShadowColors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(source.ShadowColors.__getDeepCopy(GlobalContext)));
            // The long values are copied as they are, with no masking, so a source value above 32
            // bits stays above 32 bits here. Only the getters mask.
            this.LeftColorValue = source.LeftColorValue;
            this.LeftColors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(source.LeftColors.__getDeepCopy(GlobalContext)));
            this.RightColorValue = source.RightColorValue;
            this.RightColors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(source.RightColors.__getDeepCopy(GlobalContext)));
            this.FrameColorValue = source.FrameColorValue;
            this.FrameColors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(source.FrameColors.__getDeepCopy(GlobalContext)));
            this.CaptionColors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(source.CaptionColors.__getDeepCopy(GlobalContext)));
            this.DigitColors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(source.DigitColors.__getDeepCopy(GlobalContext)));
            this.SeparatorColors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(source.SeparatorColors.__getDeepCopy(GlobalContext)));
            this.WeekdayColors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(source.WeekdayColors.__getDeepCopy(GlobalContext)));
            this.HeaderColors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(source.HeaderColors.__getDeepCopy(GlobalContext)));
            // Styles are deep-copied the same way as the schemes, through their own __getDeepCopy
            // and a cast back to ElementLook.
            this.DayStyle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(source.DayStyle.__getDeepCopy(GlobalContext)));
            this.MonthStyle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(source.MonthStyle.__getDeepCopy(GlobalContext)));
            this.YearStyle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(source.YearStyle.__getDeepCopy(GlobalContext)));
            this.HourStyle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(source.HourStyle.__getDeepCopy(GlobalContext)));
            this.MinuteStyle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(source.MinuteStyle.__getDeepCopy(GlobalContext)));
            this.SecondStyle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(source.SecondStyle.__getDeepCopy(GlobalContext)));
            this.WeekStyle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(source.WeekStyle.__getDeepCopy(GlobalContext)));
            this.ArrowStyle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(source.ArrowStyle.__getDeepCopy(GlobalContext)));
            this.ButtonStyle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(source.ButtonStyle.__getDeepCopy(GlobalContext)));
            this.BackColorValue = source.BackColorValue;
            this.BorderColorValue = source.BorderColorValue;
            this.ShadowColorValue = source.ShadowColorValue;
            this.DigitColorValue = source.DigitColorValue;
        }
        /// <summary>
        /// Always returns false. The initRetains and inCopyCode flags are not read, and each call
        /// resets the element through __init.
        /// </summary>
        public virtual bool Prepare(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // __init is virtual and called through this, so an override also runs every time
            // Prepare runs.
            this.__init(GlobalContext);
            bool result;
            result = ((bool)(false));
            return result;
        }
        /// <summary>
        /// This returns the stored LeftColors instance itself, not a copy. Use a Clone* method if
        /// the caller must not affect this element.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme GetLeftColors(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme @statement = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ret = null;
            // Initialize writes into this same object rather than replacing it, so a reference
            // taken before Initialize still shows the new primary. __init and __MOVE replace the
            // object instead.
            ret = this.LeftColors;
            @statement = ret;
            return @statement;
        }
        /// <summary>
        /// After Initialize the clone holds Version 1, ValueA 1 and ValueB 0, the same numbers as
        /// YearStyle.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook CloneMonthStyle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The object created at declaration is never used, because it is replaced by a second
            // deep copy. The result is still independent of MonthStyle.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook @statement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            // A later change to the returned style leaves MonthStyle untouched, and a later
            // Initialize does not alter the returned copy.
            ret = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(this.MonthStyle.__getDeepCopy(GlobalContext)));
            @statement = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(ret.__getDeepCopy(GlobalContext)));
            return @statement;
        }
        /// <summary>
        /// Returns the stored ButtonStyle itself. A caller writing Version, ValueA or ValueB
        /// changes this element until the next Initialize resets them to 1, 1 and 0.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook GetButtonStyle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook @statement = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ret = null;
            ret = this.ButtonStyle;
            @statement = ret;
            return @statement;
        }
        /// <summary>
        /// Returns the live DigitColors. In variant 8 both halves equal DigitColorValue as it stood
        /// when Initialize ran, and they do not follow later changes to that value.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme GetDigitColors(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme @statement = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ret = null;
            ret = this.DigitColors;
            @statement = ret;
            return @statement;
        }
        /// <summary>
        /// The clone keeps the primary Initialize set, which is the accent colour in variant 8 and
        /// the zoom-out rectangle lookup otherwise, even if the element is initialized again.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme CloneWeekdayColors(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme @statement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            ret = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(this.WeekdayColors.__getDeepCopy(GlobalContext)));
            @statement = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(ret.__getDeepCopy(GlobalContext)));
            return @statement;
        }
        /// <summary>
        /// Initialize gives MinuteStyle Version 1 with ValueA and ValueB both 0, so a clone taken
        /// afterwards holds those numbers.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook CloneMinuteStyle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook @statement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            ret = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(this.MinuteStyle.__getDeepCopy(GlobalContext)));
            @statement = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(ret.__getDeepCopy(GlobalContext)));
            return @statement;
        }
        /// <summary>
        /// The copy holds both TopColors halves. In variant 8 they are equal, and in the fallback
        /// branch the secondary was derived from the primary through CounterSample.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme CloneTopColors(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme @statement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            ret = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(this.TopColors.__getDeepCopy(GlobalContext)));
            @statement = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(ret.__getDeepCopy(GlobalContext)));
            return @statement;
        }
        /// <summary>
        /// Initialize writes only the HeaderColors primary, so the secondary in the copy is
        /// whatever the element held before.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme CloneHeaderColors(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme @statement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            ret = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(this.HeaderColors.__getDeepCopy(GlobalContext)));
            @statement = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(ret.__getDeepCopy(GlobalContext)));
            return @statement;
        }
        /// <summary>
        /// The masks keep the result in the range 0 to 4294967295. For example, a stored value of
        /// 0x1_0000_0005 is returned as 5.
        /// </summary>
        public virtual long GetLeftColorValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long @statement = ((long)(0));
            long ret = ((long)(0));
            ret = (((this.LeftColorValue) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                );
            // Masking ret a second time leaves it unchanged, because it already fits in 32 bits.
            @statement = (((ret) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                );
            return @statement;
        }
        /// <summary>
        /// Returns the live CaptionColors. In variant 8 it follows HighlightColors as it was during
        /// Initialize; otherwise it comes from two time range border lookups.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme GetCaptionColors(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme @statement = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ret = null;
            ret = this.CaptionColors;
            @statement = ret;
            return @statement;
        }
        /// <summary>
        /// The clone keeps TextColors as Initialize left it: equal halves for most variants and
        /// separate halves in variant 10.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme CloneTextColors(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme @statement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            ret = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(this.TextColors.__getDeepCopy(GlobalContext)));
            @statement = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(ret.__getDeepCopy(GlobalContext)));
            return @statement;
        }
        /// <summary>
        /// Returns RightColorValue reduced to its low 32 bits. For example, a stored -2 is
        /// 0xFFFFFFFFFFFFFFFE, and masking with 0xFFFFFFFF gives 4294967294.
        /// </summary>
        public virtual long GetRightColorValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long @statement = ((long)(0));
            long ret = ((long)(0));
            ret = (((this.RightColorValue) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                );
            @statement = (((ret) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                );
            return @statement;
        }
        /// <summary>
        /// Has no body, so calling it changes no field. Use __init to clear the element.
        /// </summary>
        public virtual void Reset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        /// <summary>
        /// FrameColorValue comes from the scale label lookup in Initialize. A value already within
        /// 32 bits, such as 305, comes back as 305.
        /// </summary>
        public virtual long GetFrameColorValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long @statement = ((long)(0));
            long ret = ((long)(0));
            ret = (((this.FrameColorValue) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                );
            @statement = (((ret) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                );
            return @statement;
        }
        /// <summary>
        /// Only the variant 8 branch writes DigitColorValue. If Initialize ran with 8 and later
        /// with 9, this still returns the value from the first call.
        /// </summary>
        public virtual long GetDigitColorValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long @statement = ((long)(0));
            long ret = ((long)(0));
            ret = (((this.DigitColorValue) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                );
            @statement = (((ret) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                );
            return @statement;
        }
        /// <summary>
        /// In variant 10 the clone carries two different accent halves. In every other branch the
        /// primary equals the secondary.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme CloneAccentColors(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme @statement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            ret = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(this.AccentColors.__getDeepCopy(GlobalContext)));
            @statement = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(ret.__getDeepCopy(GlobalContext)));
            return @statement;
        }
        /// <summary>
        /// Returns the live WeekStyle. Initialize sets it to Version 1 with ValueA and ValueB 0,
        /// the same numbers as SecondStyle.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook GetWeekStyle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook @statement = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ret = null;
            ret = this.WeekStyle;
            @statement = ret;
            return @statement;
        }
        /// <summary>
        /// BaseColors comes out the same after every Initialize call, so a clone taken after any
        /// variant holds the same two context constants.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme CloneBaseColors(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme @statement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            ret = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(this.BaseColors.__getDeepCopy(GlobalContext)));
            @statement = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(ret.__getDeepCopy(GlobalContext)));
            return @statement;
        }
        /// <summary>
        /// Initialize is the only shown method that derives colours from Variant. Variant 8, 9 and
        /// 10 each take their own branch; every other value, including 0 from __init, falls into
        /// the final else branch. Whatever branch runs, the tail from BaseColors onward always
        /// runs, so those fields never depend on Variant.
        /// </summary>
        public virtual void Initialize(short variant, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast runs before anything changes. If GlobalContext is another IGlobalContext
            // type, it throws InvalidCastException and Variant and all colours stay as they were.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // A new CounterSample is made on every call, and only the fallback branch sets its
            // BaseValue and calls Update, so no counter state carries over between calls.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CounterSample counter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CounterSample(GlobalContext);
            long highValue = ((long)(0));
            long lowValue = ((long)(0));
            long status = ((long)(0));
            // Variant is stored before the branch tests it, so the tests follow the argument. A
            // value such as 3 is kept in Variant even though it shares the fallback branch with 0.
            this.Variant = variant;
            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar1 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
            tmpVar1.value = status;
            // Every lookup reads status into a LongWrapper and writes the result back, so one
            // status value is passed along the whole chain. Nothing in this method reads status
            // afterwards.
            long tmpVar0 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorArrowDisabledColor.GetString(), __GlobalContext.Visuelembase.Constants2.ColorArgbGray, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar1)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            status = tmpVar1.value;
            // Each colour is masked with 0xFFFFFFFF to keep it as a 32-bit unsigned value held in
            // a long. The OR with zero changes nothing. For example, if the lookup returned -1
            // (all 64 bits set), the mask turns it into 4294967295.
            this.TextColors.SecondaryColor = ((long)((((tmpVar0) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                )));
            // The primary colour copies the secondary, so both halves of TextColors start out
            // equal. Only Variant 10 gives them separate values further down.
            this.TextColors.PrimaryColor = ((long)((((this.TextColors.SecondaryColor) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                )));
            // Variant 8 skips the shared block that, in the other branches, sets WeekdayColors,
            // DigitColors, CaptionColors and SeparatorColors from the lookup table. Here
            // WeekdayColors and DigitColors are copied from fields set earlier in this branch,
            // CaptionColors is derived from the highlight colour, and SeparatorColors keeps
            // whatever value it already had.
            if ((this.Variant == ((short)(8))))
            {
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar3 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                tmpVar3.value = status;
                // GetStyleColor takes two keys and a literal default colour. Only Variant 8 fills
                // DigitColorValue, BackColorValue, BorderColorValue and ShadowColorValue; under
                // any other Variant they keep their earlier values, which are 0 after __init.
                long tmpVar2 = __GlobalContext.Visuelembase.GetStyleColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorButtonColor.GetString(), __GlobalContext.Visuelembase.StyleKeys.ElementBackgroundColor.GetString(), 4290690750, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar3)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                status = tmpVar3.value;
                this.DigitColorValue = ((long)((((tmpVar2) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar5 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                tmpVar5.value = status;
                // BackColorValue uses the knob colour key with the fill colour key and its own
                // literal colour. Nothing else in Initialize reads it.
                long tmpVar4 = __GlobalContext.Visuelembase.GetStyleColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorKnobColor.GetString(), __GlobalContext.Visuelembase.StyleKeys.ElementFillColor.GetString(), 4288059030, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar5)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                status = tmpVar5.value;
                this.BackColorValue = ((long)((((tmpVar4) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar7 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                tmpVar7.value = status;
                long tmpVar6 = __GlobalContext.Visuelembase.GetStyleColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorKnobMarkerColor.GetString(), __GlobalContext.Visuelembase.StyleKeys.ElementFrameColor.GetString(), 4293322470, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar7)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                status = tmpVar7.value;
                this.BorderColorValue = ((long)((((tmpVar6) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar9 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                tmpVar9.value = status;
                // HighlightColors.SecondaryColor must be set before the ShadowColorValue and
                // CaptionColors lookups further down, because both pass it as their base colour.
                // Moving this block below them would give those lookups the previous highlight
                // value.
                long tmpVar8 = __GlobalContext.Visuelembase.GetStyleColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorArrowPressedColor.GetString(), __GlobalContext.Visuelembase.StyleKeys.ElementControlHighlightColor.GetString(), 4278252543, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar9)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                status = tmpVar9.value;
                this.HighlightColors.SecondaryColor = ((long)((((tmpVar8) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
                // The primary copies the secondary, so in variant 8 both highlight halves are
                // equal. In variant 10 each half has its own lookup.
                this.HighlightColors.PrimaryColor = ((long)((((this.HighlightColors.SecondaryColor) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar11 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                tmpVar11.value = status;
                // The result is derived from the highlight colour just set, not a fixed default,
                // so ShadowColorValue follows HighlightColors.
                long tmpVar10 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorKnobMarkerPressedColor.GetString(), ((long)(this.HighlightColors.SecondaryColor)), ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar11)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                status = tmpVar11.value;
                // Stored masked, and its getter masks again. For example, a lookup result of -1
                // reads back as 4294967295 both here and through GetShadowColorValue.
                this.ShadowColorValue = ((long)((((tmpVar10) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar13 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                tmpVar13.value = status;
                // This uses the scrollbar background key, which variants 9 and 10 use for the
                // secondary instead. Their primary comes from the scrollbar background frame key.
                long tmpVar12 = __GlobalContext.Visuelembase.GetStyleColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorScrollbarBackgroundColor.GetString(), __GlobalContext.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4283453520, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar13)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                status = tmpVar13.value;
                this.TopColors.PrimaryColor = ((long)((((tmpVar12) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
                // The secondary copies the primary just set, so both TopColors halves match in
                // variant 8.
                this.TopColors.SecondaryColor = ((long)((((this.TopColors.PrimaryColor) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar15 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                tmpVar15.value = status;
                // This call uses the same Izd key and default colour as the BorderColorValue
                // lookup above, but a different first key, so BottomColors can differ from the
                // border colour.
                long tmpVar14 = __GlobalContext.Visuelembase.GetStyleColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorScrollbarBackgroundColorHighlighted.GetString(), __GlobalContext.Visuelembase.StyleKeys.ElementFrameColor.GetString(), 4293322470, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar15)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                status = tmpVar15.value;
                this.BottomColors.PrimaryColor = ((long)((((tmpVar14) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
                // Again the secondary copies the primary, so BottomColors has equal halves in this
                // branch.
                this.BottomColors.SecondaryColor = ((long)((((this.BottomColors.PrimaryColor) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar17 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                tmpVar17.value = status;
                // AccentColors is derived from TopColors.PrimaryColor, so the TopColors block
                // above has to run first.
                long tmpVar16 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorArrowColor.GetString(), ((long)(this.TopColors.PrimaryColor)), ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar17)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                status = tmpVar17.value;
                this.AccentColors.SecondaryColor = ((long)((((tmpVar16) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
                // The primary copies the secondary, the reverse order of TopColors, so the
                // secondary must be assigned first.
                this.AccentColors.PrimaryColor = ((long)((((this.AccentColors.SecondaryColor) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
                // WeekdayColors mirrors the accent colour only in Variant 8. The other variants
                // take it from the shared block after the if/else chain.
                this.WeekdayColors.PrimaryColor = ((long)((((this.AccentColors.PrimaryColor) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
                // DigitColors copies DigitColorValue, which was set at the start of this branch.
                // If that assignment is moved below this line, DigitColors gets the old value.
                this.DigitColors.PrimaryColor = ((long)((((this.DigitColorValue) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
                // The secondary copies the primary, so both DigitColors halves equal
                // DigitColorValue after this branch.
                this.DigitColors.SecondaryColor = ((long)((((this.DigitColors.PrimaryColor) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar19 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                tmpVar19.value = status;
                long tmpVar18 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorTimeRangeBorderColorHighlighted.GetString(), ((long)(this.HighlightColors.SecondaryColor)), ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar19)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                status = tmpVar19.value;
                this.CaptionColors.PrimaryColor = ((long)((((tmpVar18) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
                // The CaptionColors secondary copies its primary here. The other variants look up
                // each half with its own key and constant.
                this.CaptionColors.SecondaryColor = ((long)((((this.CaptionColors.PrimaryColor) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
            }
            else
            {
                // Variants 9 and 10 make the same first two TopColors lookups and the same
                // BottomColors lookup. They differ from the accent colours onward.
                if ((this.Variant == ((short)(9))))
                {
                    PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar21 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                    tmpVar21.value = status;
                    long tmpVar20 = __GlobalContext.Visuelembase.GetStyleColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorScrollbarBackgroundFrameColor.GetString(), __GlobalContext.Visuelembase.StyleKeys.ElementFrameColor.GetString(), 4291611852, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar21)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                    status = tmpVar21.value;
                    this.TopColors.PrimaryColor = ((long)((((tmpVar20) | ((long)(0x00000000))
                        ) & ((long)(0xFFFFFFFF))
                        )));
                    PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar23 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                    tmpVar23.value = status;
                    // The default here is 4294967295, which is all 32 bits set, so the mask below
                    // leaves it unchanged.
                    long tmpVar22 = __GlobalContext.Visuelembase.GetStyleColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorScrollbarBackgroundColor.GetString(), __GlobalContext.Visuelembase.StyleKeys.ElementBackgroundColor.GetString(), 4294967295, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar23)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                    status = tmpVar23.value;
                    // Unlike variant 8, the TopColors secondary has its own lookup instead of a
                    // copy of the primary, so the halves can differ.
                    this.TopColors.SecondaryColor = ((long)((((tmpVar22) | ((long)(0x00000000))
                        ) & ((long)(0xFFFFFFFF))
                        )));
                    PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar25 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                    tmpVar25.value = status;
                    // BottomColors uses the highlighted scrollbar background key with the same
                    // frame key and literal as the TopColors primary lookup above.
                    long tmpVar24 = __GlobalContext.Visuelembase.GetStyleColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorScrollbarBackgroundColorHighlighted.GetString(), __GlobalContext.Visuelembase.StyleKeys.ElementFrameColor.GetString(), 4291611852, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar25)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                    status = tmpVar25.value;
                    this.BottomColors.PrimaryColor = ((long)((((tmpVar24) | ((long)(0x00000000))
                        ) & ((long)(0xFFFFFFFF))
                        )));
                    // The secondary copies the primary, so the BottomColors halves match in
                    // variant 9, as in variant 8.
                    this.BottomColors.SecondaryColor = ((long)((((this.BottomColors.PrimaryColor) | ((long)(0x00000000))
                        ) & ((long)(0xFFFFFFFF))
                        )));
                    PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar27 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                    tmpVar27.value = status;
                    // In Variant 9 both accent colours share one looked-up value. Variant 10 makes
                    // separate lookups for the primary and the secondary.
                    long tmpVar26 = __GlobalContext.Visuelembase.GetStyleColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorArrowColor.GetString(), __GlobalContext.Visuelembase.StyleKeys.ElementControlArrowColor.GetString(), 4282795590, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar27)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                    status = tmpVar27.value;
                    this.AccentColors.SecondaryColor = ((long)((((tmpVar26) | ((long)(0x00000000))
                        ) & ((long)(0xFFFFFFFF))
                        )));
                    this.AccentColors.PrimaryColor = ((long)((((this.AccentColors.SecondaryColor) | ((long)(0x00000000))
                        ) & ((long)(0xFFFFFFFF))
                        )));
                    PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar29 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                    tmpVar29.value = status;
                    // This call uses the same keys and literal as the variant 8 highlight lookup,
                    // so variants 8 and 9 make the same call for HighlightColors.
                    long tmpVar28 = __GlobalContext.Visuelembase.GetStyleColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorArrowPressedColor.GetString(), __GlobalContext.Visuelembase.StyleKeys.ElementControlHighlightColor.GetString(), 4278252543, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar29)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                    status = tmpVar29.value;
                    this.HighlightColors.SecondaryColor = ((long)((((tmpVar28) | ((long)(0x00000000))
                        ) & ((long)(0xFFFFFFFF))
                        )));
                    // Both highlight halves end equal here. Only variant 10 sets them apart.
                    this.HighlightColors.PrimaryColor = ((long)((((this.HighlightColors.SecondaryColor) | ((long)(0x00000000))
                        ) & ((long)(0xFFFFFFFF))
                        )));
                }
                else
                {
                    // Only Variant 10 overrides TextColors. The other variants keep the value set
                    // before the branch, which was derived from the key gid and the default E.apy.
                    if ((this.Variant == ((short)(10))))
                    {
                        PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar31 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                        tmpVar31.value = status;
                        long tmpVar30 = __GlobalContext.Visuelembase.GetStyleColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorScrollbarBackgroundFrameColor.GetString(), __GlobalContext.Visuelembase.StyleKeys.ElementFrameColor.GetString(), 4291611852, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar31)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                        status = tmpVar31.value;
                        this.TopColors.PrimaryColor = ((long)((((tmpVar30) | ((long)(0x00000000))
                            ) & ((long)(0xFFFFFFFF))
                            )));
                        PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar33 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                        tmpVar33.value = status;
                        long tmpVar32 = __GlobalContext.Visuelembase.GetStyleColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorScrollbarBackgroundColor.GetString(), __GlobalContext.Visuelembase.StyleKeys.ElementBackgroundColor.GetString(), 4294967295, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar33)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                        status = tmpVar33.value;
                        this.TopColors.SecondaryColor = ((long)((((tmpVar32) | ((long)(0x00000000))
                            ) & ((long)(0xFFFFFFFF))
                            )));
                        PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar35 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                        tmpVar35.value = status;
                        long tmpVar34 = __GlobalContext.Visuelembase.GetStyleColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorScrollbarBackgroundColorHighlighted.GetString(), __GlobalContext.Visuelembase.StyleKeys.ElementFrameColor.GetString(), 4291611852, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar35)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                        status = tmpVar35.value;
                        this.BottomColors.PrimaryColor = ((long)((((tmpVar34) | ((long)(0x00000000))
                            ) & ((long)(0xFFFFFFFF))
                            )));
                        this.BottomColors.SecondaryColor = ((long)((((this.BottomColors.PrimaryColor) | ((long)(0x00000000))
                            ) & ((long)(0xFFFFFFFF))
                            )));
                        PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar37 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                        tmpVar37.value = status;
                        // The accent secondary uses the same two keys as variant 9 but passes a
                        // different literal colour.
                        long tmpVar36 = __GlobalContext.Visuelembase.GetStyleColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorArrowColor.GetString(), __GlobalContext.Visuelembase.StyleKeys.ElementControlArrowColor.GetString(), 4289967027, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar37)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                        status = tmpVar37.value;
                        this.AccentColors.SecondaryColor = ((long)((((tmpVar36) | ((long)(0x00000000))
                            ) & ((long)(0xFFFFFFFF))
                            )));
                        PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar39 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                        tmpVar39.value = status;
                        // The accent primary gets its own lookup, with the arrow frame key and the
                        // dark arrow colour key, so the AccentColors halves can differ in this
                        // variant.
                        long tmpVar38 = __GlobalContext.Visuelembase.GetStyleColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorArrowFrameColor.GetString(), __GlobalContext.Visuelembase.StyleKeys.ElementControlArrowColorDark.GetString(), 4286085240, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar39)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                        status = tmpVar39.value;
                        this.AccentColors.PrimaryColor = ((long)((((tmpVar38) | ((long)(0x00000000))
                            ) & ((long)(0xFFFFFFFF))
                            )));
                        PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar41 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                        tmpVar41.value = status;
                        // The highlight secondary passes the pressed arrow colour key as its
                        // second key, where variants 8 and 9 pass the control highlight colour
                        // key.
                        long tmpVar40 = __GlobalContext.Visuelembase.GetStyleColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorArrowPressedColor.GetString(), __GlobalContext.Visuelembase.StyleKeys.ElementControlArrowColorPressed.GetString(), 4278252543, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar41)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                        status = tmpVar41.value;
                        this.HighlightColors.SecondaryColor = ((long)((((tmpVar40) | ((long)(0x00000000))
                            ) & ((long)(0xFFFFFFFF))
                            )));
                        PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar43 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                        tmpVar43.value = status;
                        // HighlightColors.PrimaryColor gets a separate lookup with the pressed
                        // arrow frame key instead of copying the secondary.
                        long tmpVar42 = __GlobalContext.Visuelembase.GetStyleColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorArrowPressedFrameColor.GetString(), __GlobalContext.Visuelembase.StyleKeys.ElementControlArrowColorPressedDark.GetString(), 4278221311, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar43)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                        status = tmpVar43.value;
                        this.HighlightColors.PrimaryColor = ((long)((((tmpVar42) | ((long)(0x00000000))
                            ) & ((long)(0xFFFFFFFF))
                            )));
                        PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar45 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                        tmpVar45.value = status;
                        // Fq receives the accent colour and 190, and its result is passed to
                        // GetColor as the default for that key. The primary and secondary use the
                        // same 190 argument but different accent inputs.
                        long tmpVar44 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorArrowDisabledColor.GetString(), __GlobalContext.Visuelembase.AdjustBrightness(((long)(this.AccentColors.SecondaryColor)), ((long)(190)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))), ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar45)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                        status = tmpVar45.value;
                        this.TextColors.SecondaryColor = ((long)((((tmpVar44) | ((long)(0x00000000))
                            ) & ((long)(0xFFFFFFFF))
                            )));
                        PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar47 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                        tmpVar47.value = status;
                        // The TextColors primary is computed from AccentColors.PrimaryColor, so
                        // the accent primary lookup above must run first. Moving it below would
                        // feed in the value from before this call.
                        long tmpVar46 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorArrowDisabledFrameColor.GetString(), __GlobalContext.Visuelembase.AdjustBrightness(((long)(this.AccentColors.PrimaryColor)), ((long)(190)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))), ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar47)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                        status = tmpVar47.value;
                        // TextColors.PrimaryColor no longer copies the secondary here, so the two
                        // halves can differ in variant 10.
                        this.TextColors.PrimaryColor = ((long)((((tmpVar46) | ((long)(0x00000000))
                            ) & ((long)(0xFFFFFFFF))
                            )));
                    }
                    else
                    {
                        // This is the fallback for every Variant other than 8, 9 and 10.
                        // TopColors.PrimaryColor is fetched first, and the remaining colours in
                        // this branch are derived from it.
                        PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar49 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                        tmpVar49.value = status;
                        // The TopColors primary comes from the scrollbar background frame key with
                        // the background colour key, not the frame colour key that variants 9 and
                        // 10 pass.
                        long tmpVar48 = __GlobalContext.Visuelembase.GetStyleColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorScrollbarBackgroundFrameColor.GetString(), __GlobalContext.Visuelembase.StyleKeys.ElementBackgroundColor.GetString(), 4292137160, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar49)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                        status = tmpVar49.value;
                        this.TopColors.PrimaryColor = ((long)((((tmpVar48) | ((long)(0x00000000))
                            ) & ((long)(0xFFFFFFFF))
                            )));
                        // CounterSample is fed the top colour, and ResultHigh and ResultLow serve
                        // as defaults for the TopColors secondary and BottomColors secondary
                        // lookups. Update must run before the results are read.
                        counter.BaseValue = ((long)(this.TopColors.PrimaryColor));
                        // Update has to follow the BaseValue assignment. Swapping the two lines
                        // would run Update before the top colour reaches the counter.
                        counter.Update(GlobalContext);
                        highValue = ((long)(counter.ResultHigh));
                        lowValue = ((long)(counter.ResultLow));
                        PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar51 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                        tmpVar51.value = status;
                        // Because highValue is the default, the secondary top colour depends on
                        // the primary one set just above.
                        long tmpVar50 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorScrollbarBackgroundColor.GetString(), highValue, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar51)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                        status = tmpVar51.value;
                        this.TopColors.SecondaryColor = ((long)((((tmpVar50) | ((long)(0x00000000))
                            ) & ((long)(0xFFFFFFFF))
                            )));
                        PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar53 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                        tmpVar53.value = status;
                        // BottomColors.PrimaryColor uses the top primary as its default, so the
                        // bottom colour follows the top colour whenever key gil is not found.
                        long tmpVar52 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorScrollbarBackgroundFrameColorHighlighted.GetString(), ((long)(this.TopColors.PrimaryColor)), ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar53)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                        status = tmpVar53.value;
                        // This is the only use in Initialize of the highlighted scrollbar
                        // background frame key.
                        this.BottomColors.PrimaryColor = ((long)((((tmpVar52) | ((long)(0x00000000))
                            ) & ((long)(0xFFFFFFFF))
                            )));
                        PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar55 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                        tmpVar55.value = status;
                        // The BottomColors secondary is looked up on its own with lowValue, so
                        // unlike in variants 8, 9 and 10 it need not equal the bottom primary.
                        long tmpVar54 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorScrollbarBackgroundColorHighlighted.GetString(), lowValue, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar55)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                        status = tmpVar55.value;
                        this.BottomColors.SecondaryColor = ((long)((((tmpVar54) | ((long)(0x00000000))
                            ) & ((long)(0xFFFFFFFF))
                            )));
                        PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar57 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                        tmpVar57.value = status;
                        // The accent lookup here receives the red constant from the context rather
                        // than a literal. The primary then copies the secondary, as in variants 8
                        // and 9.
                        long tmpVar56 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorArrowColor.GetString(), __GlobalContext.Visuelembase.Constants2.ColorArgbRed, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar57)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                        status = tmpVar57.value;
                        this.AccentColors.SecondaryColor = ((long)((((tmpVar56) | ((long)(0x00000000))
                            ) & ((long)(0xFFFFFFFF))
                            )));
                        this.AccentColors.PrimaryColor = ((long)((((this.AccentColors.SecondaryColor) | ((long)(0x00000000))
                            ) & ((long)(0xFFFFFFFF))
                            )));
                    }
                }
                // This shared block runs for every Variant except 8. It overwrites WeekdayColors,
                // DigitColors and CaptionColors, and it is the only place shown that sets
                // SeparatorColors.
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar59 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                tmpVar59.value = status;
                // Outside variant 8, this is the only write to WeekdayColors in Initialize. It
                // uses the zoom-out rectangle key with the gray constant.
                long tmpVar58 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorZoomOutRectangleColor.GetString(), __GlobalContext.Visuelembase.Constants2.ColorArgbGray, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar59)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                status = tmpVar59.value;
                this.WeekdayColors.PrimaryColor = ((long)((((tmpVar58) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar61 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                tmpVar61.value = status;
                // The DigitColors halves get separate lookups here, the frame knob key with red
                // and the knob key with white, so unlike in variant 8 they can differ.
                long tmpVar60 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorTimeRangeBorderKnobFrameColor.GetString(), __GlobalContext.Visuelembase.Constants2.ColorArgbRed, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar61)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                status = tmpVar61.value;
                this.DigitColors.PrimaryColor = ((long)((((tmpVar60) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar63 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                tmpVar63.value = status;
                long tmpVar62 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorTimeRangeBorderKnobColor.GetString(), __GlobalContext.Visuelembase.Constants2.ColorWhite, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar63)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                status = tmpVar63.value;
                this.DigitColors.SecondaryColor = ((long)((((tmpVar62) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar65 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                tmpVar65.value = status;
                long tmpVar64 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorTimeRangeBorderFrameColorHighlighted.GetString(), __GlobalContext.Visuelembase.Constants2.ColorArgbRed, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar65)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                status = tmpVar65.value;
                // The primary uses the highlighted time range border frame key. The secondary
                // below uses the highlighted time range border key, which variant 8 uses for its
                // primary.
                this.CaptionColors.PrimaryColor = ((long)((((tmpVar64) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar67 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                tmpVar67.value = status;
                long tmpVar66 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorTimeRangeBorderColorHighlighted.GetString(), __GlobalContext.Visuelembase.Constants2.ColorArgbSilver, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar67)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                status = tmpVar67.value;
                this.CaptionColors.SecondaryColor = ((long)((((tmpVar66) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar69 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                tmpVar69.value = status;
                long tmpVar68 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorTimeRangeBorderLinesColor.GetString(), __GlobalContext.Visuelembase.Constants2.ColorArgbGray, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar69)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                status = tmpVar69.value;
                // Only the separator primary is written. Its secondary keeps the value it had
                // before Initialize.
                this.SeparatorColors.PrimaryColor = ((long)((((tmpVar68) | ((long)(0x00000000))
                    ) & ((long)(0xFFFFFFFF))
                    )));
            }
            // BaseColors comes straight from E.apw and E.apv with no lookup, so it is the same for
            // every Variant.
            this.BaseColors.SecondaryColor = ((long)((((__GlobalContext.Visuelembase.Constants2.ColorWhite) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                )));
            this.BaseColors.PrimaryColor = ((long)((((__GlobalContext.Visuelembase.Constants2.ColorArgbRed) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                )));
            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar81 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
            tmpVar81.value = status;
            // The primary uses the time scale frame key with the silver constant, and the
            // secondary below uses the time scale key with white. These are separate lookups, so
            // the halves can differ.
            long tmpVar80 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorTimeScaleFrameColor.GetString(), __GlobalContext.Visuelembase.Constants2.ColorArgbSilver, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar81)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            status = tmpVar81.value;
            this.ShadowColors.PrimaryColor = ((long)((((tmpVar80) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                )));
            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar83 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
            tmpVar83.value = status;
            long tmpVar82 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorTimeScaleColor.GetString(), __GlobalContext.Visuelembase.Constants2.ColorWhite, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar83)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            status = tmpVar83.value;
            this.ShadowColors.SecondaryColor = ((long)((((tmpVar82) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                )));
            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar71 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
            tmpVar71.value = status;
            long tmpVar70 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorMajorTickMarkColor.GetString(), __GlobalContext.Visuelembase.Constants2.ColorArgbGray, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar71)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            status = tmpVar71.value;
            // LeftColorValue is stored before LeftColors.PrimaryColor is copied from it, so the
            // getter and the scheme agree. RightColorValue and RightColors follow the same order
            // below.
            this.LeftColorValue = ((long)((((tmpVar70) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                )));
            this.LeftColors.PrimaryColor = ((long)((((this.LeftColorValue) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                )));
            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar73 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
            tmpVar73.value = status;
            long tmpVar72 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorMinorTickMarkColor.GetString(), __GlobalContext.Visuelembase.Constants2.ColorArgbSilver, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar73)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            status = tmpVar73.value;
            this.RightColorValue = ((long)((((tmpVar72) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                )));
            // Only the RightColors primary is written, so its secondary keeps its earlier value.
            // The same holds for LeftColors.
            this.RightColors.PrimaryColor = ((long)((((this.RightColorValue) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                )));
            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar75 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
            tmpVar75.value = status;
            long tmpVar74 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorScaleLabelColor.GetString(), __GlobalContext.Visuelembase.Constants2.ColorArgbRed, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar75)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            status = tmpVar75.value;
            // FrameColorValue and FrameColors.PrimaryColor come from different keys, gio and gir,
            // so they can differ. FrameColors.SecondaryColor is fixed to E.apw.
            this.FrameColorValue = ((long)((((tmpVar74) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                )));
            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar77 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
            tmpVar77.value = status;
            long tmpVar76 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorRubberRectangleColor.GetString(), __GlobalContext.Visuelembase.Constants2.ColorArgbGray, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar77)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            status = tmpVar77.value;
            // HeaderColors gets only a primary, from the rubber rectangle key with the gray
            // constant, for every variant.
            this.HeaderColors.PrimaryColor = ((long)((((tmpVar76) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                )));
            // The style numbers are fixed and do not depend on Variant. HourStyle is never set
            // here, so it keeps the values its constructor gave it.
            this.DayStyle.Version = ((short)(1));
            // DayStyle ends as Version 1, ValueA 1, ValueB 2. MonthStyle and YearStyle below
            // differ from it only in ValueB, which is 0.
            this.DayStyle.ValueA = ((long)(1));
            this.DayStyle.ValueB = ((long)(2));
            this.MonthStyle.Version = ((short)(1));
            this.MonthStyle.ValueA = ((long)(1));
            this.MonthStyle.ValueB = ((long)(0));
            this.YearStyle.Version = ((short)(1));
            this.YearStyle.ValueA = ((long)(1));
            this.YearStyle.ValueB = ((long)(0));
            // MinuteStyle, SecondStyle and WeekStyle all end as Version 1 with ValueA and ValueB
            // both 0.
            this.MinuteStyle.Version = ((short)(1));
            this.MinuteStyle.ValueA = ((long)(0));
            this.MinuteStyle.ValueB = ((long)(0));
            this.SecondStyle.Version = ((short)(1));
            // Setting ValueB before ValueA has no effect on the result, because the two
            // assignments are independent.
            this.SecondStyle.ValueB = ((long)(0));
            this.SecondStyle.ValueA = ((long)(0));
            this.WeekStyle.Version = ((short)(1));
            this.WeekStyle.ValueB = ((long)(0));
            this.WeekStyle.ValueA = ((long)(0));
            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper tmpVar79 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
            tmpVar79.value = status;
            long tmpVar78 = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementDateRangeSelectorTimeRangeBorderFrameColor.GetString(), __GlobalContext.Visuelembase.Constants2.ColorArgbRed, ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(tmpVar79)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            status = tmpVar79.value;
            // FrameColors.PrimaryColor takes the time range border frame key with the red
            // constant.
            this.FrameColors.PrimaryColor = ((long)((((tmpVar78) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                )));
            this.FrameColors.SecondaryColor = ((long)((((__GlobalContext.Visuelembase.Constants2.ColorWhite) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                )));
            // ArrowStyle and ButtonStyle both end with Version 1, ValueA 1 and ValueB 0, so the
            // two styles match after every Initialize.
            this.ArrowStyle.Version = ((short)(1));
            this.ArrowStyle.ValueB = ((long)(0));
            this.ArrowStyle.ValueA = ((long)(1));
            this.ButtonStyle.Version = ((short)(1));
            this.ButtonStyle.ValueB = ((long)(0));
            this.ButtonStyle.ValueA = ((long)(1));
        }
        /// <summary>
        /// Returns the live SecondStyle. After Initialize it holds Version 1 with ValueA and ValueB
        /// both 0.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook GetSecondStyle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook @statement = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ret = null;
            ret = this.SecondStyle;
            @statement = ret;
            return @statement;
        }
        /// <summary>
        /// Returns a copy of a newly constructed ElementLook, so it holds only the constructor
        /// defaults and none of this element's styles.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook CreateBlankStyle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook @statement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            @statement = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(ret.__getDeepCopy(GlobalContext)));
            return @statement;
        }
        /// <summary>
        /// ShadowColors is written in the Initialize tail for every variant, so this clone reflects
        /// the time scale lookups whatever Variant is.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme CloneShadowColors(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme @statement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            ret = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(this.ShadowColors.__getDeepCopy(GlobalContext)));
            @statement = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(ret.__getDeepCopy(GlobalContext)));
            return @statement;
        }
        /// <summary>
        /// Returns the live RightColors. Initialize keeps only its primary in step with
        /// RightColorValue.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme GetRightColors(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme @statement = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ret = null;
            ret = this.RightColors;
            @statement = ret;
            return @statement;
        }
        /// <summary>
        /// BackColorValue is 0 unless the variant 8 branch has run since the last __init.
        /// </summary>
        public virtual long GetBackColorValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long @statement = ((long)(0));
            long ret = ((long)(0));
            ret = (((this.BackColorValue) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                );
            @statement = (((ret) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                );
            return @statement;
        }
        /// <summary>
        /// BorderColorValue follows the same rule as BackColorValue: only the variant 8 branch
        /// writes it, and __init resets it to 0.
        /// </summary>
        public virtual long GetBorderColorValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long @statement = ((long)(0));
            long ret = ((long)(0));
            ret = (((this.BorderColorValue) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                );
            @statement = (((ret) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                );
            return @statement;
        }
        /// <summary>
        /// Returns the live ArrowStyle. Writes made through the returned object last until the next
        /// Initialize resets them.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook GetArrowStyle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook @statement = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ret = null;
            ret = this.ArrowStyle;
            @statement = ret;
            return @statement;
        }
        /// <summary>
        /// Initialize does not write HourStyle, so the copy holds what __init or __MOVE gave it.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook CloneHourStyle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook @statement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            ret = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(this.HourStyle.__getDeepCopy(GlobalContext)));
            @statement = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(ret.__getDeepCopy(GlobalContext)));
            return @statement;
        }
        /// <summary>
        /// YearStyle matches MonthStyle after Initialize, so clones of the two hold the same
        /// numbers.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook CloneYearStyle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook @statement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            ret = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(this.YearStyle.__getDeepCopy(GlobalContext)));
            @statement = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(ret.__getDeepCopy(GlobalContext)));
            return @statement;
        }
        /// <summary>
        /// The clone has equal BottomColors halves, except after the fallback branch, which looks
        /// up the secondary separately.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme CloneBottomColors(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme @statement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            ret = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(this.BottomColors.__getDeepCopy(GlobalContext)));
            @statement = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(ret.__getDeepCopy(GlobalContext)));
            return @statement;
        }
        /// <summary>
        /// For a stored 4294967296, which is 2^32, the mask gives 0, because only the low 32 bits
        /// survive.
        /// </summary>
        public virtual long GetShadowColorValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long @statement = ((long)(0));
            long ret = ((long)(0));
            ret = (((this.ShadowColorValue) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                );
            @statement = (((ret) | ((long)(0x00000000))
                ) & ((long)(0xFFFFFFFF))
                );
            return @statement;
        }
        /// <summary>
        /// Returns the live FrameColors. Its primary is a different lookup from FrameColorValue,
        /// which GetFrameColorValue returns.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme GetFrameColors(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme @statement = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ret = null;
            ret = this.FrameColors;
            @statement = ret;
            return @statement;
        }
        /// <summary>
        /// After Initialize, the DayStyle clone is the only style copy with ValueB 2.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook CloneDayStyle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook @statement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            ret = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(this.DayStyle.__getDeepCopy(GlobalContext)));
            @statement = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(ret.__getDeepCopy(GlobalContext)));
            return @statement;
        }
        /// <summary>
        /// Returns the live SeparatorColors. Variant 8 does not write it, so after Initialize(8) it
        /// holds whatever it had before.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme GetSeparatorColors(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme @statement = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ret = null;
            ret = this.SeparatorColors;
            @statement = ret;
            return @statement;
        }
        /// <summary>
        /// In variants 8 and 9 the clone's two highlight halves are equal. Variant 10 sets them
        /// from separate lookups, and the fallback leaves them as they were.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme CloneHighlightColors(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme @statement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            ret = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(this.HighlightColors.__getDeepCopy(GlobalContext)));
            @statement = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(ret.__getDeepCopy(GlobalContext)));
            return @statement;
        }
    }
}
