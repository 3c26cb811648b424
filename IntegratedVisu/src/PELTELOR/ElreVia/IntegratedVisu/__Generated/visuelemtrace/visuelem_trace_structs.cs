/*
 * Defines trace data holders that share one lifecycle. A constructor taking the global context
 * calls FbInit, which calls __init to allocate or reset the members. Copying goes through
 * __getDeepCopy, which builds a fresh instance and then calls __MOVE to overwrite its members from
 * the source. Nested objects are copied through their own __getDeepCopy, or, for IEC strings, into
 * the target's existing string through __MOVE, while value fields are assigned. TraceColorSettings
 * gets its trace defaults only when Initialize is called after construction.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using System.Drawing.Drawing2D;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    
    
    /// <summary>
    /// Colour and line style pair for one trace. Copies are deep, so a copy never shares colors or
    /// lineStyle with its source.
    /// </summary>
    public class TraceColorSettings
    {
        
        /// <summary>
        /// __MOVE assigns a new object to this field rather than filling the current one, so a
        /// reference to the old colors object taken earlier stops following this instance after a
        /// copy into it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook lineStyle;
        
        /// <summary>
        /// When the constructor returns, colors and lineStyle are non-null because FbInit runs
        /// __init. __MOVE and the getters rely on this.
        /// </summary>
        public TraceColorSettings(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException if the context is not a __GlobalContext, and it
            // does so before FbInit creates any member.
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            FbInit(false, false, GlobalContext);
        }
        /// <summary>
        /// Creates fresh colors and lineStyle objects. Their field values are whatever the FilledColorScheme and
        /// ElementLook constructors set; Initialize must be called to apply the trace defaults.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            // Running __init again, directly or through FbInit, replaces both members with new
            // objects and drops any values Initialize wrote.
            this.colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            this.lineStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
        }
        
        /// <summary>
        /// The constructor first allocates default members, then __MOVE replaces both with copies
        /// of this object's members, so the defaults created for the copy are thrown away.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            TraceColorSettings copy = new TraceColorSettings(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        /// <summary>
        /// obj must be a TraceColorSettings. Another type throws InvalidCastException at the cast,
        /// and a null obj throws NullReferenceException at the first member access.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            TraceColorSettings toMove = ((TraceColorSettings)(obj));
            // Throws NullReferenceException if either member of the source is null.
            this.colors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(toMove.colors.__getDeepCopy(GlobalContext)));
            // colors is assigned before lineStyle is copied, so if this copy throws, the target
            // keeps its new colors with its old lineStyle.
            this.lineStyle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(toMove.lineStyle.__getDeepCopy(GlobalContext)));
        }
        
        /// <summary>
        /// Whatever the two flags are, it reruns __init and returns false. Calling it on an object
        /// already in use resets its members.
        /// </summary>
        public virtual bool FbInit(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool FbInitReturn = false;
            return FbInitReturn;
        }
        /// <summary>
        /// Applies the trace defaults. It is separate from __init, so it has no effect until it is
        /// called explicitly.
        /// </summary>
        public virtual void Initialize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast result is needed here to reach the colour constant through the global
            // context.
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            // The mask keeps only the low 32 bits. For example, a 64-bit value 0x1_0000_00FF
            // becomes 0xFF.
            this.colors.PrimaryColor = (__global.Visuelembase.Constants2.ColorArgbRed & 4294967295L);
            // These writes go into the objects __init created. A later __init or FbInit discards
            // them until Initialize runs again.
            this.lineStyle.Version = 1;
            this.lineStyle.ValueA = 1;
            this.lineStyle.ValueB = 0;
        }
        /// <summary>
        /// The empty body leaves colors and lineStyle untouched on re-initialisation, including any
        /// values Initialize set.
        /// </summary>
        public virtual void FbReinit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Returns a deep copy of colors, so changes to the result do not reach this object. The
        /// method makes two copies where one would give the same result.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme GetColors(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colorsVar = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            // this.colors must be non-null here. The constructor ensures that unless the field was
            // set to null from outside, since it is public.
            colorsVar = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(this.colors.__getDeepCopy(GlobalContext)));
            result = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(colorsVar.__getDeepCopy(GlobalContext)));
            return result;
        }
        
        /// <summary>
        /// Returns a deep copy of lineStyle, so changes to the result do not reach this object.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook GetLineStyle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook lineStyleVar = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            // Same chain as GetColors: lineStyle is copied into lineStyleVar, then copied again
            // into result. this.lineStyle must be non-null.
            lineStyleVar = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(this.lineStyle.__getDeepCopy(GlobalContext)));
            result = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(lineStyleVar.__getDeepCopy(GlobalContext)));
            return result;
        }
    }
    
    /// <summary>
    /// Three settings entries, each deep-copied independently.
    /// </summary>
    public class TraceSettingsSet
    {
        
        /// <summary>
        /// After __init, first, second and third are three distinct objects. __MOVE gives the
        /// target its own copies and never the source's objects.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij first;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij second;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij third;
        
        /// <summary>
        /// As in the other classes, the constructor runs FbInit so that all three members exist
        /// before __MOVE or any caller touches them.
        /// </summary>
        public TraceSettingsSet(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            FbInit(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            this.first = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij(GlobalContext);
            this.second = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij(GlobalContext);
            this.third = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij(GlobalContext);
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            // The copy's constructor allocates three default members that __MOVE replaces straight
            // away with copies of this object's members.
            TraceSettingsSet copy = new TraceSettingsSet(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            TraceSettingsSet toMove = ((TraceSettingsSet)(obj));
            // All three members must be non-null in the source, otherwise the copy throws
            // NullReferenceException.
            this.first = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij)(toMove.first.__getDeepCopy(GlobalContext)));
            this.second = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij)(toMove.second.__getDeepCopy(GlobalContext)));
            // Members are copied in order first, second, third. A failure partway leaves the
            // earlier members of this object already replaced.
            this.third = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij)(toMove.third.__getDeepCopy(GlobalContext)));
        }
        
        public virtual bool FbInit(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool FbInitReturn = false;
            return FbInitReturn;
        }
    }
    
    /// <summary>
    /// A pair of trace records that does not share state with its copies.
    /// </summary>
    public class TraceRecordPair
    {
        
        /// <summary>
        /// Each record is a separate TraceRecord after __init. A copy gets its own records through
        /// TraceRecord.__getDeepCopy.
        /// </summary>
        public TraceRecord first;
        public TraceRecord second;
        
        public TraceRecordPair(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            // FbInit creates both records, so first and second are non-null when construction
            // ends.
            FbInit(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            this.first = new TraceRecord(GlobalContext);
            this.second = new TraceRecord(GlobalContext);
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            // The constructor builds two zeroed records, and __MOVE then replaces them with copies
            // of the source's records.
            TraceRecordPair copy = new TraceRecordPair(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            TraceRecordPair toMove = ((TraceRecordPair)(obj));
            // toMove.first and toMove.second must be non-null, otherwise the copy throws
            // NullReferenceException.
            this.first = ((TraceRecord)(toMove.first.__getDeepCopy(GlobalContext)));
            this.second = ((TraceRecord)(toMove.second.__getDeepCopy(GlobalContext)));
        }
        
        public virtual bool FbInit(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool FbInitReturn = false;
            return FbInitReturn;
        }
    }
    
    /// <summary>
    /// Plain record of numeric fields. The constructor without parameters skips __init, so fields
    /// keep the language defaults, which happen to match the values __init sets.
    /// </summary>
    public class TraceRecord
    {
        /// <summary>
        /// The five value fields are 64-bit signed longs. They are copied by plain assignment in
        /// __MOVE.
        /// </summary>
        public long value1;
        
        public long value2;
        
        public long value3;
        
        public long value4;
        
        public long value5;
        
        public bool flag;
        
        /// <summary>
        /// state is a 16-bit short and is reset to 0 by __init.
        /// </summary>
        public short state;
        
        public TraceRecord(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            // This path zeroes every field through FbInit and __init, unlike the constructor
            // without parameters.
            FbInit(false, false, GlobalContext);
        }
        /// <summary>
        /// Used by __getDeepCopy to avoid running __init on an instance that __MOVE overwrites
        /// straight away.
        /// </summary>
        public TraceRecord()
        {
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            // __init sets all seven fields to zero or false, so calling FbInit on a record in use
            // clears it completely.
            this.value1 = 0;
            this.value2 = 0;
            this.value3 = 0;
            this.value4 = 0;
            this.value5 = 0;
            this.flag = false;
            this.state = 0;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            TraceRecord copy = new TraceRecord();
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        /// <summary>
        /// Every field is a value type, so this assignment makes a full copy.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            TraceRecord toMove = ((TraceRecord)(obj));
            // Because the fields are assigned one by one, the target ends with exactly the
            // source's values, and later changes to either record do not affect the other.
            this.value1 = toMove.value1;
            this.value2 = toMove.value2;
            this.value3 = toMove.value3;
            this.value4 = toMove.value4;
            this.value5 = toMove.value5;
            this.flag = toMove.flag;
            this.state = toMove.state;
        }
        
        public virtual bool FbInit(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool FbInitReturn = false;
            return FbInitReturn;
        }
    }
    
    /// <summary>
    /// Defaults after __init are mode 1, enabled true and active false.
    /// </summary>
    public class TraceOptions
    {
        /// <summary>
        /// Holds one of the TraceOptionModes constants. It is copied by value in __MOVE.
        /// </summary>
        public short mode;
        public bool enabled;
        
        /// <summary>
        /// active starts false and enabled starts true, so a new TraceOptions is enabled but not
        /// active.
        /// </summary>
        public bool active;
        
        public TraceTexts texts;
        
        public TraceOptions(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            // After FbInit, texts is a TraceTexts whose two strings are already created.
            FbInit(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            // 1 equals TraceOptionModes.Mode1.
            this.mode = 1;
            this.enabled = true;
            this.active = false;
            // The TraceTexts constructor runs its own FbInit, so texts arrives with both strings
            // allocated.
            this.texts = new TraceTexts(GlobalContext);
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            // The constructor creates default texts and flags, which __MOVE then overwrites from
            // the source.
            TraceOptions copy = new TraceOptions(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            TraceOptions toMove = ((TraceOptions)(obj));
            // mode, enabled and active are copied before texts, so if toMove.texts is null the
            // value fields are already updated when the exception is thrown.
            this.mode = toMove.mode;
            this.enabled = toMove.enabled;
            this.active = toMove.active;
            // texts is deep-copied, while the flags and mode are copied by value.
            this.texts = ((TraceTexts)(toMove.texts.__getDeepCopy(GlobalContext)));
        }
        
        public virtual bool FbInit(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool FbInitReturn = false;
            return FbInitReturn;
        }
    }
    
    /// <summary>
    /// Values for TraceOptions.mode. The field is a plain short, so other values are not rejected.
    /// </summary>
    public class TraceOptionModes
    {
        /// <summary>
        /// Both constants are typed short, so they can be assigned to TraceOptions.mode without a
        /// cast.
        /// </summary>
        public const short Mode0 = 0;
        public const short Mode1 = 1;
    }
    
    /// <summary>
    /// Two IEC strings that are copied by content, not by reference.
    /// </summary>
    public class TraceTexts
    {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text1;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text2;

        public TraceTexts(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            // Construction must run __init first, because __MOVE writes into text1 and text2 and
            // needs them to exist.
            FbInit(false, false, GlobalContext);
        }
        /// <summary>
        /// Both texts start as empty IEC strings and are never null after init.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            this.text1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
            this.text2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            // The copy's constructor creates two empty strings, and __MOVE then fills them with
            // the source's contents rather than replacing them.
            TraceTexts copy = new TraceTexts(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            TraceTexts toMove = ((TraceTexts)(obj));
            // Copies into the existing string objects instead of replacing them, so any reference
            // to text1 or text2 taken earlier stays valid.
            this.text1.__MOVE(toMove.text1);
            // this.text2 must be non-null, which the constructor ensures unless the public field
            // was set to null from outside.
            this.text2.__MOVE(toMove.text2);
        }
        
        public virtual bool FbInit(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool FbInitReturn = false;
            return FbInitReturn;
        }
    }
    
    /// <summary>
    /// Three IEC strings copied by content, plus three references that a copy shares with its
    /// source.
    /// </summary>
    public class TraceDateTimeTexts
    {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text1;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text2;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text3;
        
        /// <summary>
        /// Null after __init. Nothing in this class sets it, and __MOVE only copies the source's
        /// reference.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.Arj dateTimeSource;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.Arm dateTimeFormat;
        
        /// <summary>
        /// Like dateTimeSource and dateTimeFormat, callback is null after __init and is shared with
        /// the source after __MOVE.
        /// </summary>
        public Arn callback;
        
        public TraceDateTimeTexts(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            // FbInit creates the three strings that __MOVE later copies into.
            FbInit(false, false, GlobalContext);
        }
        /// <summary>
        /// The strings are created with the constructor that takes no arguments, unlike TraceTexts,
        /// which passes an empty literal. The three interface references start as null.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            this.text1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.text2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.text3 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.dateTimeSource = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.Arj);
            this.dateTimeFormat = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.Arm);
            this.callback = default(Arn);
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            // The copy gets fresh strings from its constructor, which __MOVE fills from this
            // object's strings, and it ends up holding the same three references as this object.
            TraceDateTimeTexts copy = new TraceDateTimeTexts(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            TraceDateTimeTexts toMove = ((TraceDateTimeTexts)(obj));
            // The target strings come from this object's __init, so they exist whenever the
            // constructor has run.
            this.text1.__MOVE(toMove.text1);
            this.text2.__MOVE(toMove.text2);
            this.text3.__MOVE(toMove.text3);
            // The source, format and callback references are shared with the source object, while
            // the texts are copied into this object's own strings.
            this.dateTimeSource = toMove.dateTimeSource;
            this.dateTimeFormat = toMove.dateTimeFormat;
            // Because only the reference is copied, a copy and its source use the same callback
            // object, so a change made through one is seen through the other.
            this.callback = toMove.callback;
        }
        
        public virtual bool FbInit(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool FbInitReturn = false;
            return FbInitReturn;
        }
        /// <summary>
        /// The empty body leaves the strings and the three references unchanged on
        /// re-initialisation.
        /// </summary>
        public virtual void FbReinit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
    }
}
#pragma warning restore 168
