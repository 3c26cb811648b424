/*
 * Looks up named style settings in an array of ConfigEntry records sorted by label, returning
 * typed values, fonts or colours, or the caller's default when a lookup fails. GetString, GetDINT,
 * GetUDINT, GetFontWithColor and GetColor call FindEntry with level codes 0 to 4 respectively;
 * GetFont goes through GetFontWithColor. FindEntry runs BinarySearchEntry, copies its status into
 * the caller's result wrapper through SetErrorCode, and drops a found entry whose Level differs.
 * Creating an instance clears both fields and registers it as Commands.Style in the global
 * context. SortedEntries and EntryCount must be filled before lookups, otherwise each lookup fails
 * with ErrorCode2.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuInterfaceExtensions;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    ///  [[ignore]]
    /// </summary>
    public class VisualizationStyle : IVisualizationStyle
    {
        /// <summary>
        /// Must be in ascending order by Label as judged by Stringutils.CompareChars.
        /// BinarySearchEntry halves its range on that ordering and rejects labels outside the first
        /// and last entries, so an unordered array can report existing labels as not found.
        /// </summary>
        public ConfigEntry[] SortedEntries;
        /// <summary>
        /// Number of entries searched, at indices 0 to EntryCount - 1. Zero or less makes every
        /// lookup fail with ErrorCode2. Being a short, it limits the searchable range to 32767
        /// entries.
        /// </summary>
        public short EntryCount;

        public VisualizationStyle(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            // AttachToContext both clears the fields and sets Commands.Style to this instance. The
            // most recently constructed instance, including one made by __getDeepCopy, is
            // therefore the registered style.
            AttachToContext(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            SortedEntries = default(ConfigEntry[]);
            EntryCount = 0;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            VisualizationStyle __VISUELEMBASE_VISUALIZATIONSTYLE__LOCAL__ = new VisualizationStyle(GlobalContext);
            __VISUELEMBASE_VISUALIZATIONSTYLE__LOCAL__.__MOVE(this, GlobalContext); return __VISUELEMBASE_VISUALIZATIONSTYLE__LOCAL__;
        }

        public virtual void __MOVE(object obj,
                                   IGlobalContext GlobalContext)
        {
            VisualizationStyle src = (VisualizationStyle)obj;
            // The array reference is copied, so the source and the copy share the same array and
            // entries.
            SortedEntries = src.SortedEntries;
            EntryCount = src.EntryCount;
        }

        public virtual void AttachToContext(bool __DisableEN__, bool __DisableENO__, IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            __init(GlobalContext);
            // This replaces whatever style was registered before; later reads of Commands.Style
            // see this instance.
            __Global.Visuelembase.Commands.Style = this;
        }

        public virtual long GetColor(string name,
                                     long defaultValue,
                                     LongWrapper result,
                                     IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            long GetColor = 0;
            ConfigEntry __pn__entry = default(ConfigEntry);
            LongWrapper __result__LOCAL__ = new LongWrapper();
            // result may be null. Its value is moved into a local wrapper so FindEntry always
            // receives one, and copied back only when the caller supplied a wrapper. Every getter
            // repeats this pattern.
            if (!(null == result))
            {
                __result__LOCAL__.value = result.value;
            }
            ConfigEntry __entry__LOCAL__ = FindEntry(new __IecString(name), 4, __result__LOCAL__, GlobalContext);
            if (!(null == result))
            {
                result.value = __result__LOCAL__.value;
            }
            __pn__entry = (ConfigEntry)__entry__LOCAL__;
            if (__pn__entry != __Global.Visuelembase.Constants2.NullObject)
            {
                // Keeps the low 32 bits of LongValue, giving a value from 0 to 4294967295; for
                // example, a stored -1 becomes 4294967295.
                GetColor = (long)(__pn__entry.Detail.LongValue & 4294967295);
            }
            else
            {
                // The default is masked the same way, so both branches return values in the
                // unsigned 32-bit range.
                GetColor = (long)(defaultValue & 4294967295);
            }
            return GetColor;
        }

        public virtual ConfigEntry FindEntry(__IecString label,
                                             short expectedLevel,
                                             LongWrapper result,
                                             IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            ConfigEntry FindEntry    = default(ConfigEntry);
            long __loc = 0;
            LongWrapper __loc1 = new LongWrapper(0);
            // BinarySearchEntry reports its status in __loc1, which starts at 0. The entry it
            // returns, or null, is kept as the provisional result.
            ConfigEntry __found__LOCAL__ = BinarySearchEntry(label, __loc1, GlobalContext);
            __loc = (long)(__loc1.value);
            FindEntry = (ConfigEntry)__found__LOCAL__;
            LongWrapper __result__LOCAL__ = new LongWrapper();
            if (!(null == result))
            {
                __result__LOCAL__.value = result.value;
            }
            // The search status is written to the caller's result whenever a wrapper was passed,
            // replacing its previous value.
            SetErrorCode(__result__LOCAL__, __loc, GlobalContext);
            if (!(null == result))
            {
                result.value = __result__LOCAL__.value;
            }
            // ErrorCode0 comes only from the found branch of BinarySearchEntry, so FindEntry is
            // non-null when Level is read here.
            if (__loc == __Global.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0)
            {
                if (!(FindEntry.Level == expectedLevel))
                {
                    LongWrapper __result__LOCAL2__ = new LongWrapper();
                    if (!(null == result))
                    {
                        __result__LOCAL2__.value = result.value;
                    }
                    // A label that exists with another level reports ErrorCode23 and returns null.
                    // The getter then falls back to its default exactly as for a missing label;
                    // for example, GetDINT (level 1) on an entry stored with level 0.
                    SetErrorCode(__result__LOCAL2__, __Global.Cmperrors2interfaces.CompileErrorCodes.ErrorCode23, GlobalContext);
                    if (!(null == result))
                    {
                        result.value = __result__LOCAL2__.value;
                    }
                    FindEntry = null;
                }
            }
            return FindEntry;
        }

        public virtual int GetDINT(string name,
                                   int defaultValue,
                                   LongWrapper result,
                                   IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            int GetDINT = 0;
            ConfigEntry __pn__entry = default(ConfigEntry);
            LongWrapper __result__LOCAL__ = new LongWrapper();
            if (!(null == result))
            {
                __result__LOCAL__.value = result.value;
            }
            ConfigEntry __entry__LOCAL__ = FindEntry(new __IecString(name), 1, __result__LOCAL__, GlobalContext);
            if (!(null == result))
            {
                result.value = __result__LOCAL__.value;
            }
            __pn__entry = (ConfigEntry)__entry__LOCAL__;
            if (__pn__entry != __Global.Visuelembase.Constants2.NullObject)
            {
                // IntValue is returned without masking, unlike GetUDINT and GetColor, which take
                // the low 32 bits of LongValue.
                GetDINT = __pn__entry.Detail.IntValue;
            }
            else
            {
                GetDINT = defaultValue;
            }
            return GetDINT;
        }

        public virtual ConfigEntry BinarySearchEntry(__IecString label,
                                                     LongWrapper errorCode,
                                                     IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            ConfigEntry BinarySearchEntry  = default(ConfigEntry);
            short low    = 0;
            short high    = 0;
            short middle   = 0;
            short comparison = 0;
            // The `|` operator evaluates all three tests. A missing array, a count of zero or
            // less, or a missing label each give ErrorCode2 and null.
            if ((SortedEntries == __Global.Visuelembase.Constants2.NullObject) | (EntryCount <= 0) | (label == __Global.Visuelembase.Constants2.NullObject))
            {
                // error, ignore
                BinarySearchEntry = null;
                errorCode.value = (long)(__Global.Cmperrors2interfaces.CompileErrorCodes.ErrorCode2 & 4294967295);
                return BinarySearchEntry;
            }
            // These two range checks read SortedEntries[0] and SortedEntries[EntryCount - 1], so
            // EntryCount must not exceed the array length. A label below the first entry gives
            // ErrorCode2, while one above the last gives ErrorCode13, the same code as a miss
            // inside the range.
            if (__Global.Stringutils.CompareChars(label.value, SortedEntries[0].Label.value, GlobalContext) < 0)
            {
                // too small
                BinarySearchEntry = null;
                errorCode.value = (long)(__Global.Cmperrors2interfaces.CompileErrorCodes.ErrorCode2 & 4294967295);
                return BinarySearchEntry;
            }
            if (__Global.Stringutils.CompareChars(label.value, SortedEntries[EntryCount - 1].Label.value, GlobalContext) > 0)
            {
                // too large
                BinarySearchEntry = null;
                errorCode.value = (long)(__Global.Cmperrors2interfaces.CompileErrorCodes.ErrorCode13 & 4294967295);
                return BinarySearchEntry;
            }
            // Example with labels A, C, E, G, I (EntryCount 5) searching for F. low 0 and high 4
            // give middle 2 (E), which is smaller, so low becomes 3. middle 3 (G) is larger, so
            // high becomes 2. Then high < low ends the search with ErrorCode13 and null.
            low = (short)(0);
            high = (short)(EntryCount - 1);
            while (true)
            {
                // low + (high - low) / 2 keeps middle between low and high while low <= high.
                middle = (short)((low + (high - low) / 2));
                if (high < low)
                {
                    // not found
                    errorCode.value = (long)(__Global.Cmperrors2interfaces.CompileErrorCodes.ErrorCode13 & 4294967295);
                    BinarySearchEntry = null;
                    break;
                }
                // CompareChars is read by sign only: positive means label sorts after the middle
                // entry, negative before it.
                comparison = (short)(__Global.Stringutils.CompareChars(label.value, SortedEntries[middle].Label.value, GlobalContext));
                if (comparison == 0)
                {
                    // found
                    errorCode.value = (long)(__Global.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 & 4294967295);
                    BinarySearchEntry = SortedEntries[middle];
                    break;
                }
                if (comparison > 0)
                {
                    // continue in upper half
                    low = (short)(middle + 1);
                }
                else
                {
                    // continue in lower half
                    high = (short)(middle - 1);
                }
            }
            return BinarySearchEntry;
        }

        public virtual IVisuStructFont GetFontWithColor(string name,
                                                        IVisuStructFont defaultFont,
                                                        string colorName,
                                                        long defaultColor,
                                                        LongWrapper result,
                                                        IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            // defaultFont must be a FontSettings, since it is cast and deep-copied first. Every
            // font returned is a fresh copy, so changing it alters neither defaultFont nor the
            // stored entry.
            defaultFont = (IVisuStructFont)((FontSettings)(defaultFont)).__getDeepCopy(GlobalContext);
            IVisuStructFont GetFontWithColor = new FontSettings(GlobalContext);
            ConfigEntry __pn__entry = default(ConfigEntry);
            long colorResult = (long)0;
            LongWrapper __result__LOCAL__ = new LongWrapper();
            if (!(null == result))
            {
                __result__LOCAL__.value = result.value;
            }
            ConfigEntry __entry__LOCAL__ = FindEntry(new __IecString(name), 3, __result__LOCAL__, GlobalContext);
            if (!(null == result))
            {
                result.value = __result__LOCAL__.value;
            }
            __pn__entry = (ConfigEntry)__entry__LOCAL__;
            if (__pn__entry != __Global.Visuelembase.Constants2.NullObject)
            {
                // A level-3 entry whose Detail.Owner equals NullObject still yields the default
                // font, while the lookup status stays ErrorCode0.
                if (__pn__entry.Detail.Owner != __Global.Visuelembase.Constants2.NullObject)
                {
                    GetFontWithColor = (IVisuStructFont)((FontSettings)__pn__entry.Detail.Owner).__getDeepCopy(GlobalContext);
                }
                else
                {
                    GetFontWithColor = (IVisuStructFont)((FontSettings)(defaultFont)).__getDeepCopy(GlobalContext);
                }
            }
            else
            {
                GetFontWithColor = (IVisuStructFont)((FontSettings)(defaultFont)).__getDeepCopy(GlobalContext);
            }
            LongWrapper __colorResult__LOCAL__ = new LongWrapper();
            __colorResult__LOCAL__.value = colorResult;
            // The colour lookup runs on every path. Its value, found or default, always replaces
            // the returned font's Color, even when the font came from an entry.
            long __loc = GetColor(colorName, defaultColor, __colorResult__LOCAL__, GlobalContext);
            colorResult = (long)(__colorResult__LOCAL__.value);
            ((FontSettings)(GetFontWithColor)).Color = __loc & 4294967295;
            if (!(result == __Global.Visuelembase.Constants2.NullObject))
            {
                // The font's status takes precedence. result takes the colour's code only when the
                // font lookup succeeded and the colour lookup did not: font found (ErrorCode0)
                // with colour name not found (ErrorCode13) leaves result at ErrorCode13, while a
                // failed font lookup keeps its own code. `==` binds tighter than `&`, so both
                // comparisons are evaluated first.
                if (result.value == __Global.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 & !(colorResult == __Global.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0))
                {
                    result.value = (long)(colorResult & 4294967295);
                }
            }
            return GetFontWithColor;
        }

        public virtual string GetString(string name,
                                        string defaultValue,
                                        LongWrapper result,
                                        IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            string GetString = "";
            ConfigEntry __pn__entry = default(ConfigEntry);
            LongWrapper __result__LOCAL__ = new LongWrapper();
            if (!(null == result))
            {
                __result__LOCAL__.value = result.value;
            }
            ConfigEntry __entry__LOCAL__ = FindEntry(new __IecString(name), 0, __result__LOCAL__, GlobalContext);
            if (!(null == result))
            {
                result.value = __result__LOCAL__.value;
            }
            __pn__entry = (ConfigEntry)__entry__LOCAL__;
            if (__pn__entry != __Global.Visuelembase.Constants2.NullObject)
            {
                GetString = __pn__entry.Detail.StringValue;
            }
            else
            {
                GetString = defaultValue;
            }
            // A null StringValue or default is turned into an empty string, so the value returned
            // never equals Constants2.NullObject.
            if (GetString == __Global.Visuelembase.Constants2.NullObject)
            {
                GetString = "";
            }
            return GetString;
        }

        public virtual IVisuStructFont GetFont(string name,
                                               IVisuStructFont defaultFont,
                                               LongWrapper result,
                                               IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            defaultFont = (IVisuStructFont)((FontSettings)(defaultFont)).__getDeepCopy(GlobalContext);
            IVisuStructFont GetFont = new FontSettings(GlobalContext);
            LongWrapper __result__LOCAL__ = new LongWrapper();
            if (!(null == result))
            {
                __result__LOCAL__.value = result.value;
            }
            // Delegates with the colour name Font-Default-Color and a fixed default colour. The
            // returned font's Color comes from that entry when it exists at level 4, otherwise
            // from the fixed value.
            IVisuStructFont __font__LOCAL__ = GetFontWithColor(name, (FontSettings)(defaultFont), "Font-Default-Color", 4278190080, __result__LOCAL__, GlobalContext);
            if (!(null == result))
            {
                result.value = __result__LOCAL__.value;
            }
            GetFont = (IVisuStructFont)((FontSettings)(__font__LOCAL__));
            return GetFont;
        }

        public virtual void SetErrorCode(LongWrapper result,
                                         long errorCode,
                                         IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            // Writing is skipped when result equals Constants2.NullObject.
            if (result != __Global.Visuelembase.Constants2.NullObject)
            {
                // The code is masked to its low 32 bits, so stored codes stay in the 0 to
                // 4294967295 range.
                result.value = (long)(errorCode & 4294967295);
            }
        }

        public virtual long GetUDINT(string name,
                                     long defaultValue,
                                     LongWrapper result,
                                     IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            long GetUDINT = 0;
            ConfigEntry __pn__entry = default(ConfigEntry);
            LongWrapper __result__LOCAL__ = new LongWrapper();
            if (!(null == result))
            {
                __result__LOCAL__.value = result.value;
            }
            ConfigEntry __entry__LOCAL__ = FindEntry(new __IecString(name), 2, __result__LOCAL__, GlobalContext);
            if (!(null == result))
            {
                result.value = __result__LOCAL__.value;
            }
            __pn__entry = (ConfigEntry)__entry__LOCAL__;
            if (__pn__entry != __Global.Visuelembase.Constants2.NullObject)
            {
                // LongValue is masked to its low 32 bits, so a stored -1 is returned as
                // 4294967295.
                GetUDINT = (long)(__pn__entry.Detail.LongValue & 4294967295);
            }
            else
            {
                GetUDINT = (long)(defaultValue & 4294967295);
            }
            return GetUDINT;
        }

        public virtual void Release(IGlobalContext GlobalContext)
        {
        }
    }
}
