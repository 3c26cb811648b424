/*
 * Reads the alarm section of a module declaration into a list of alarm definitions and wraps that
 * list in a declaration object tagged with this plugin's alarm ID. Read looks up the prefixed
 * Alarm section and walks each SetAlarm subsection inside it. It first gathers the settings every
 * alarm shares, such as class, message, latch and deactivation variables, pending time,
 * higher-priority alarm and module-call flags. It then builds a compare, range or change alarm
 * depending on which condition subsection is present. DTCallFlags maps the call-flag names to
 * EModuleAlarmCallFlags values and parses them from declaration text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Composer;
using PELTELOR.ElreVia.ApplicationComposerAlarmGenerator;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.VarDeclObject;
using PELTELOR.ElreVia.Utilities;

namespace ApplicationComposerAlarmGenerator
{
    /// <summary>
    /// Creates the alarm extension declaration from a module declaration; Read is its only work
    /// step and keeps no state between calls.
    /// </summary>
    public class AlarmExtensionDeclCreator : IExtensionDeclCreator
    {
        /// <summary>
        /// Extension ID: `PLUGIN_PREFIX.AlarmDecl`.
        /// </summary>
        public static readonly string EXTENSION_ID = AlarmGeneratorExtension.PREFIX + ".AlarmDecl";

        /// <summary>
        /// Gets the Alarm Configuration Generator extension ID, i.e. `PLUGIN_PREFIX.AlarmDecl`.
        /// </summary>
        public string Id { get { return EXTENSION_ID; } }

        /// <summary>
        /// If the MDecl contains an Alarm block, creates an AlarmExtensionDecl from the MDecl,
        /// otherwise returns null.
        /// </summary>
        /// <param name="mdclFull">Entire MDecl.</param>
        public IExtensionDecl Read(IMDecl mdclFull)
        {
            ISec secAlarm = DH.GetSec(AlarmGeneratorExtension.PREFIX + ".Alarm", mdclFull);
            // Without an Alarm section the result is null, not an empty declaration, so callers
            // can tell "no alarms configured" apart from "alarm section with no entries".
            if (secAlarm == null)
            {
                return null;
            }

            IList<ISetAlarm> list = new List<ISetAlarm>();
            foreach (ISec secSetAlarm in DH.GetSecs("SetAlarm", secAlarm.Entries))
            {
                // The SetAlarm section's syntax target is kept verbatim as the alarm variable or
                // bit name.
                string stVarBit = secSetAlarm.SecSyn.Target;
                string stClass = DH.GetDefValue<string>("Class", secSetAlarm.Entries);
                ITextRef msg = DH.GetDefValue<ITextRef>("Message", secSetAlarm.Entries);
                IInstanceAccess latch1 = DH.GetDefValue<IInstanceAccess>("LatchVar1", secSetAlarm.Entries);
                // Each latch or deactivation access is stored as its text form; an absent entry
                // stays null.
                string stLatch1 = (latch1 == null) ? null : latch1.ToString();
                IInstanceAccess latch2 = DH.GetDefValue<IInstanceAccess>("LatchVar2", secSetAlarm.Entries);
                string stLatch2 = (latch2 == null) ? null : latch2.ToString();
                IInstanceAccess deact = DH.GetDefValue<IInstanceAccess>("Deactivation", secSetAlarm.Entries);
                string stDeact = (deact == null) ? null : deact.ToString();

                var defPendingTime = DH.GetDef("PendingTime", secSetAlarm.Entries);
                // Pending time is kept as the literal's string form and is not converted here.
                string stPendingTime = (defPendingTime != null) ? DH.GetLitValString(defPendingTime.DefSyn) : null;

                string stHigherPrio = DH.GetDefValue<string>("HigherPrioAlarm", secSetAlarm.Entries);
                var defModCalls = DH.GetDef("ModuleCalls", secSetAlarm.Entries);
                // When ModuleCalls is absent the alarm defaults to NONE; otherwise the stored
                // value is unboxed as the flag enum.
                EModuleAlarmCallFlags nModuleCalls = (defModCalls != null)
                    ? (EModuleAlarmCallFlags)defModCalls.Value
                    : EModuleAlarmCallFlags.NONE;

                var secUpper = DH.GetSec("UpperLimit", secSetAlarm.Entries);
                var secLower = DH.GetSec("LowerLimit", secSetAlarm.Entries);
                var secEqual = DH.GetSec("InsideRange", secSetAlarm.Entries);
                var secNotEq = DH.GetSec("OutsideRange", secSetAlarm.Entries);
                var secDig = DH.GetSec("Digital", secSetAlarm.Entries);
                var secChange = DH.GetSec("Change", secSetAlarm.Entries);

                // The condition kind is chosen in a fixed order: UpperLimit, LowerLimit or Digital
                // first, then InsideRange or OutsideRange, then Change. A SetAlarm with none of
                // these adds nothing to the list.
                if (secUpper != null || secLower != null || secDig != null)
                {
                    // If several of these sections are present, UpperLimit wins over LowerLimit,
                    // and LowerLimit wins over Digital.
                    var secOne = secUpper ?? secLower ?? secDig;
                    var bBorder = DH.GetDefValue<bool>("IncludeBorder", secOne.Entries);
                    var bEqual = DH.GetDefValue<bool>("Equal", secOne.Entries);
                    // Worked cases: UpperLimit with IncludeBorder true gives GreaterEquals, and
                    // LowerLimit with IncludeBorder false gives Less. Digital ignores
                    // IncludeBorder and uses Equal, giving Equals or NotEquals.
                    var compare = (secUpper != null || secLower != null)
                        ? ((secUpper != null)
                            ? (bBorder ? Operator.GreaterEquals : Operator.Greater)
                            : (bBorder ? Operator.LessEquals : Operator.Less))
                        : (bEqual ? Operator.Equals : Operator.NotEquals);
                    string stExpr = DH.GetDefValue<string>("Expression", secOne.Entries);
                    // The comparison value is read from a different key per kind: UpperExpression,
                    // LowerExpression or EqualsExpression.
                    var stComp = ((secUpper != null || secLower != null)
                        ? ((secUpper != null)
                            ? DH.GetDefValue<string>("UpperExpression", secOne.Entries)
                            : DH.GetDefValue<string>("LowerExpression", secOne.Entries))
                        : (DH.GetDefValue<string>("EqualsExpression", secOne.Entries)));
                    string stHyst = DH.GetDefValue<string>("Hysteresis", secOne.Entries);
                    // A hysteresis text is evaluated as a constant in the context of the
                    // implementing object. Without one, a boxed int 0 is used, which the next line
                    // maps to 0.0.
                    object objHyst = (stHyst != null)
                        ? ACH.CI.FromConstantExpression(mdclFull.ImplementedBy, stHyst)
                        : 0;
                    // Only long and double results are accepted. For example, a long 5 becomes
                    // 5.0, while any other result type, including the int default, becomes 0.0.
                    double dHyst = (objHyst is long) ? (long)objHyst : ((objHyst is double) ? (double)objHyst : 0.0);
                    list.Add(new SetAlarmCompare(
                        Guid.Empty, Guid.Empty,
                        nModuleCalls, stVarBit, stClass,
                        mdclFull.DeclSyn.Pos.ProjectHandle,
                        msg, stLatch1, stLatch2, stDeact,
                        stPendingTime, stHigherPrio,
                        stExpr, compare, stComp, dHyst));
                }
                else if (secEqual != null || secNotEq != null)
                {
                    var secOne = secEqual ?? secNotEq;
                    // bBorder is true for InsideRange and false for OutsideRange, so it carries
                    // the inside/outside choice into SetAlarmRange.
                    var bBorder = (secEqual != null);
                    var stExpr = DH.GetDefValue<string>("Expression", secOne.Entries);
                    // Each range end has its own border flag, so the low and high limits can be
                    // inclusive independently.
                    var stLo = DH.GetDefValue<string>("AreaLow", secOne.Entries);
                    var bLoBorder = DH.GetDefValue<bool>("LowIncludeBorder", secOne.Entries);
                    var stHi = DH.GetDefValue<string>("AreaHigh", secOne.Entries);
                    var bHiBorder = DH.GetDefValue<bool>("HighIncludeBorder", secOne.Entries);
                    string stHyst = DH.GetDefValue<string>("Hysteresis", secOne.Entries);
                    object objHyst = (stHyst != null)
                        ? ACH.CI.FromConstantExpression(mdclFull.ImplementedBy, stHyst)
                        : 0;
                    double dHyst = (objHyst is long) ? (long)objHyst : ((objHyst is double) ? (double)objHyst : 0.0);
                    list.Add(new SetAlarmRange(
                        Guid.Empty, Guid.Empty,
                        nModuleCalls, stVarBit, stClass,
                        mdclFull.DeclSyn.Pos.ProjectHandle,
                        msg, stLatch1, stLatch2, stDeact,
                        stPendingTime, stHigherPrio,
                        stExpr, bBorder,
                        stLo, bLoBorder,
                        stHi, bHiBorder,
                        dHyst));
                }
                else if (secChange != null)
                {
                    // A change alarm needs only the watched expression; it has no limits and no
                    // hysteresis.
                    var stExpr = DH.GetDefValue<string>("Expression", secChange.Entries);
                    list.Add(new SetAlarmChange(
                        Guid.Empty, Guid.Empty,
                        nModuleCalls, stVarBit, stClass,
                        mdclFull.DeclSyn.Pos.ProjectHandle,
                        msg, stLatch1, stLatch2, stDeact,
                        stPendingTime, stHigherPrio,
                        stExpr));
                }
            }
            // When the Alarm section exists but holds no usable SetAlarm, an empty list is still
            // wrapped and returned.
            return new AlarmExtensionDecl(list);
        }
    }

    public class AlarmExtensionDecl : IAlarmExtensionDecl
    {
        private IList<ISetAlarm> m_SetAlarms;

        public AlarmExtensionDecl(IList<ISetAlarm> setAlarms)
        {
            // The caller's list reference is stored directly, so later changes to that list show
            // through SetAlarms.
            m_SetAlarms = setAlarms;
        }

        public IList<ISetAlarm> SetAlarms
        {
            get { return m_SetAlarms; }
        }

        public string Id
        {
            // Reports the same ID as AlarmExtensionDeclCreator, which ties the declaration to the
            // creator that produced it.
            get { return AlarmExtensionDeclCreator.EXTENSION_ID; }
        }
    }

    /// <summary>
    /// Flag definition type for the ModuleCalls entry; it holds exactly the names NONE, THIS,
    /// PARENTS and ALL.
    /// </summary>
    class DTCallFlags : IDefTypeFlag
    {
        private IDictionary<string, ulong> m_flags;

        public static DTCallFlags Instance
        {
            get { return s_inst; }
        }
        /// <summary>
        /// A shared instance is offered, but the public constructor also lets callers build
        /// separate ones with the same four-entry table.
        /// </summary>
        private static DTCallFlags s_inst = new DTCallFlags();

        public DTCallFlags()
        {
            m_flags = new Dictionary<string, ulong>();
            m_flags.Add("NONE", (ulong)EModuleAlarmCallFlags.NONE);
            m_flags.Add("THIS", (ulong)EModuleAlarmCallFlags.THIS);
            m_flags.Add("PARENTS", (ulong)EModuleAlarmCallFlags.PARENTS);
            m_flags.Add("ALL", (ulong)EModuleAlarmCallFlags.ALL);
        }

        public IEnumerable<string> Flags
        {
            get { return m_flags.Keys; }
        }

        public string DisplayName
        {
            get { return global::ApplicationComposerAlarmGenerator.Strings.Flags_AlarmCall; }
        }

        public bool Parse(IParserArgs args, out object val)
        {
            ulong uiFlag;
            // Parsing succeeds only if the flag names parse and the input then ends, so trailing
            // text after valid flags makes the whole parse fail.
            if (PH.ParseFlags(args, m_flags, out uiFlag) && PH.ParseEOI(args))
            {
                val = (EModuleAlarmCallFlags)uiFlag;
                return true;
            }
            // On failure the out value is set to NONE and false is returned.
            val = EModuleAlarmCallFlags.NONE;
            return false;
        }

    }
}
