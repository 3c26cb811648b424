/*
 * Writes a trace packet's configuration as text lines of the form "key; value": a fixed header,
 * the task and comment, the trigger and condition blocks, the packet counters and flags, then one
 * numbered block per enabled signal, optionally followed by that signal's samples. Each variable
 * is resolved either as a parameter location or through the caller's detType function. Error texts
 * are gathered into one StringBuilder and returned instead of thrown, so an empty result means no
 * errors were met. The two public entry points differ only in the address flag string and in
 * whether sample values are written.
 */
using System;
using System.IO;
using System.Globalization;
using System.Text;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Trace.Configuration.Common;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Trace
{
    /// <summary>
    /// Writer of the CSV-file format for trace cycles.
    /// </summary>
    static class WriteCSV
    {
        /// <summary>
        /// Saves a manager packet to as a symbolic configuration to a text file.
        /// </summary>
        /// <param name="stApplicationName">Name of the compiled application ELREVIA must associate with this trace packet.</param>
        /// <param name="stPacketName">Name which ELREVIA must associate with this trace packet.</param>
        /// <param name="sw">TextWriter</param>
        /// <param name="tr">TraceRec</param>
        /// <param name="detType">
        /// Function which determines the type of a variable.
        /// It returns a pair of type and error text.
        /// A null pointer as a type indicates an error.
        /// Any text except an empty string indicates an error. Even if the text is an empty string
        /// and a valid type is returned, there might be an error. As an empty string is used
        /// when no compiled application is available, hence a type could not be computed.
        /// </param>
        /// 
        public static string SaveSymbolicConfig(StreamWriter sw, string stApplicationName, string stPacketName, TraceRec tr, DetermineTypeT detType)
        {
            // Writes the configuration only, without sample values.
            return SaveConfig(sw, stApplicationName, stPacketName, tr, detType, "0x00000101", false);
        }

        public static string SaveDummyConfigWithValues(StreamWriter sw, string stApplicationName, string stPacketName, TraceRec tr, DetermineTypeT detType)
        {
            // Uses the same layout with a different address flag string, and appends each signal's
            // samples.
            return SaveConfig(sw, stApplicationName, stPacketName, tr, detType, "0x00000000", true);
        }

        private static string SignedIntValueToString(double v)
        {
            // The cast truncates toward zero, so 3.9 becomes "3" and -3.9 becomes "-3"; the
            // invariant format keeps the output independent of the user's culture.
            return ((Int64)v).ToString(NumberFormatInfo.InvariantInfo);
        }

        private static string UnsignedIntValueToString(double v)
        {
            return ((UInt64)v).ToString(NumberFormatInfo.InvariantInfo);
        }

        private static string FloatValueToString(double v)
        {
            // The "R" round-trip format gives a string that parses back to the same double, using
            // a dot as the decimal separator.
            return v.ToString("R", NumberFormatInfo.InvariantInfo);
        }

        private static string SaveConfig(StreamWriter sw, string stApplicationName, string stPacketName, TraceRec tr, DetermineTypeT detType, string stAddressFlags, bool bWriteValues)
        {
            StringBuilder sbError = new StringBuilder();

            // Header keys are written first in a fixed order, and the data guid is always the
            // empty guid.
            WriteLine(sw, "[key]", "[value]");
            WriteLine(sw, "Version", "0x03050000");
            WriteLine(sw, "Name", stPacketName);
            WriteLine(sw, "ApplicationName", stApplicationName);
            WriteLine(sw, "ApplicationDataGuid", Guid.Empty.ToString("D", NumberFormatInfo.InvariantInfo));
            WriteLine(sw, "IecTaskName", tr.TaskName);

            ITraceMgrPacket3 rec = tr.Record;
            WriteLine(sw, "Comment", rec.stComment);

            // The trigger block comes before the condition block, and both come before the
            // counters, which fixes the key order in the file.
            WriteTrigger(sw, tr, detType, stAddressFlags, sbError);
            WriteCondition(sw, tr, detType, stAddressFlags, sbError);

            WriteLine(sw, "EveryNCycles", UintToDecStr(rec.uiEveryNCycles));
            WriteLine(sw, "BufferEntries", UintToDecStr(rec.uiBufferEntries));
            WriteLine(sw, "Flags", UintToDecStr((uint)Helper.GetPacketFlags(tr)));

            // Only enabled signals are counted, so block prefixes stay contiguous: signals that
            // are enabled, disabled, enabled get blocks 0 and 1.
            uint u = 0;
            foreach (TraceSignal sig in tr.Signals)
            {
                if (Utils.IsEnabled(sig.Variable))
                {
                    WriteSignal(sw, u, sig, detType, stAddressFlags, bWriteValues, sbError);
                    u++;
                }
            }
            return sbError.ToString();
        }

        private static void WriteSignal(StreamWriter sw, uint uidx, TraceSignal ts, DetermineTypeT detType, string stAddressFlags, bool bWriteValues, StringBuilder sbError)
        {
            string stKeyPrefix = UintToDecStr(uidx);
            ParamLoc pr = ParamLoc.Parse(ts.VariableName);
            // A name that parses as a parameter location gets its visible name written by
            // WriteVariable instead; any other name is written here as given.
            if (pr == null)
                WriteLine(sw, stKeyPrefix + ".Variable", ts.VariableName);
            string s = WriteVariable(sw, stKeyPrefix, stKeyPrefix + ".Address", ts.VariableName, detType, stAddressFlags, pr, false);
            // Errors are appended rather than thrown, so the remaining keys of this signal are
            // still written.
            if (s != "")
                sbError.AppendFormat(Strings.Err_In_Trace_Var_1, s);
            WriteLine(sw, stKeyPrefix + ".GraphColor", (uint)ts.nGraphColor);
            WriteLine(sw, stKeyPrefix + ".GraphType", (uint)ts.nGraphType);
            WriteLine(sw, stKeyPrefix + ".MinWarningColor", (uint)ts.nMinColor);
            WriteLine(sw, stKeyPrefix + ".MaxWarningColor", (uint)ts.nMaxColor);
            WriteLine(sw, stKeyPrefix + ".CriticalLowerLimit", FloatToDecStr(ts.fMinWarningArea));
            WriteLine(sw, stKeyPrefix + ".CriticalUpperLimit", FloatToDecStr(ts.fMaxWarningArea));
            WriteLine(sw, stKeyPrefix + ".ActivateMinWarning", BoolTo10(ts.bActivateMinWarning));
            WriteLine(sw, stKeyPrefix + ".ActivateMaxWarning", BoolTo10(ts.bActivateMaxWarning));
            // The Y axis is always written as 0 and Data as empty; samples follow as separate
            // lines only when requested.
            WriteLine(sw, stKeyPrefix + ".YAxis", "0");
            WriteLine(sw, stKeyPrefix + ".Data", "");
            if (bWriteValues)
                WriteSignalValues(sw, ts, detType);
        }

        private static void WriteSignalValues(StreamWriter sw, TraceSignal ts, DetermineTypeT detType)
        {
            Pair<IType ,string> t = detType(ts.VariableName);
	    Func<double, string> valueToString;
	    // The formatter is chosen once per signal: integer types print as signed or unsigned
	    // integers, and any other or unknown type prints as a round-trip float.
	    if (t.first == null || !APEnvironment.LanguageModelMgr.TypeInfo.IsInteger(t.first.Class))
		valueToString = FloatValueToString;
	    else if (APEnvironment.LanguageModelMgr.TypeInfo.IsSigned(t.first.Class))
		valueToString = SignedIntValueToString;
	    else
		valueToString = UnsignedIntValueToString;
            foreach (TraceSample sample in ts.Buffer.Samples)
                WriteLine(sw, "; " + UintToDecStr((uint)sample.TimeStamp), valueToString(sample.Value));
        }

        private static void WriteTrigger(StreamWriter sw, TraceRec tr, DetermineTypeT detType, string stAddressFlags, StringBuilder sbError)
        {
            TriggerFlags trf = Helper.GetTriggerFlags(tr);
            WriteLine(sw, "Trigger.Flags", (uint)trf);
            // Edge, position, sample count, variable and level are written only when the trigger
            // bit is set; otherwise only the flags line appears.
            if ((trf & TriggerFlags.Trigger) != 0)
            {
                WriteLine(sw, "Trigger.Edge", (uint)tr.TriggerEdge);
                WriteLine(sw, "Trigger.Position", 0);
                WriteLine(sw, "Trigger.UpdatesAfterTrigger", tr.Record.uiPostTriggerSamples);
                ParamLoc pr = ParamLoc.Parse(tr.TriggerVariable);
                if (pr == null)
                    WriteLine(sw, "Trigger.Variable.Name", tr.TriggerVariable);
                // The trigger variable uses "Trigger.Variable" as both prefixes, so its address
                // keys and type keys share one prefix.
                string s = WriteVariable(sw, "Trigger.Variable", "Trigger.Variable", tr.TriggerVariable, detType, stAddressFlags, pr, true);
                if (s != "")
                    sbError.AppendFormat(Strings.Err_In_Trigger_Var_1, s);
                WriteLine(sw, "Trigger.Level", tr.TriggerLevel);
            }
        }

        private static void WriteCondition(StreamWriter sw, TraceRec tr, DetermineTypeT detType, string stAddressFlags, StringBuilder sbError)
        {
            WriteLine(sw, "Condition.Name", tr.Condition);
            // The short overload passes no parameter location, so the condition name always goes
            // through detType.
            string s = WriteVariable(sw, "Condition", "Condition", tr.Condition, detType, stAddressFlags);
            if (s != "")
                sbError.AppendFormat(Strings.Err_In_Condition_Var_1, s);
        }

        private static string WriteVariable(StreamWriter sw, string stVarPrefix, string stAddrPrefix, string stName, DetermineTypeT detType, string stAddressFlags)
        {
            return WriteVariable(sw, stVarPrefix, stAddrPrefix, stName, detType, stAddressFlags, null, false);
        }
        /// <summary>
        /// Returns an error text, or "" on success; callers test for "" to decide whether to report
        /// an error.
        /// </summary>
        private static string WriteVariable(StreamWriter sw, string stVarPrefix, string stAddrPrefix, string stName, DetermineTypeT detType, string stAddressFlags, ParamLoc pr, bool bTriggerVar)
        {
            // Empty variables are accepted as they "deactivate" a traced signal or trigger/condition.
            if (stName.Trim() == "")
            {
                // For an empty name the keys are still written, with zero values, and no error is
                // returned.
                WriteLine(sw, stAddrPrefix + ".AddrFlags", "0x00000000");
                WriteLine(sw, stVarPrefix + ".Class", 0);
                WriteLine(sw, stVarPrefix + ".Size", 0);
                return "";
            }

            if (pr != null)
            {
                // An unknown parameter and a type that cannot be traced both give
                // NotATraceVariable; enumerations are typed by their base type.
                ParamInst pi = PH.FindParameter(pr);
                if (pi == null)
                    return Strings.NotATraceVariable;

                string stTid = pi.Element.GetTypeString();
                if (pi.Element.IsEnumeration)
                    stTid = ((IDataElement)pi.Element).BaseType;
                ICompiledType ct = Helper.ParseType(stTid);
                if (!Helper.IsTraceType(((IType)ct).Class))
                    return Strings.NotATraceVariable;

                string stVarName = PH.VisibleName(pi, false, false);
                if (bTriggerVar)
                    WriteLine(sw, "Trigger.Variable.Name", stVarName);
                else
                    WriteLine(sw, stVarPrefix + ".Variable", stVarName);

                // Parameter variables get this fixed flag value, written as eight hex digits,
                // instead of the caller's flags.
                string stAddressFlag = String.Format("0x{0:X8}", 2);
                WriteLine(sw, stAddrPrefix + ".AddrFlags", stAddressFlag);
                WriteLine(sw, stAddrPrefix + ".ParameterID", pr.ParameterId);
                WriteLine(sw, stAddrPrefix + ".ModuleType", pi.ModuleType);
                WriteLine(sw, stAddrPrefix + ".Instance", pi.Instance);
                WriteLine(sw, stAddrPrefix + ".ByteOffset", stAddressFlags);

                WriteLine(sw, stVarPrefix + ".Class", (uint)((IType)ct).Class);
                WriteLine(sw, stVarPrefix + ".Size", Helper.GetTypeSize(ct));
                return "";
            }

            // An unresolved plain variable returns detType's error text and writes no address or
            // type keys.
            Pair<IType, string> dt = detType(stName);
            if (dt.first == null)
                return dt.second;
            // Plain variables take the caller's address flags. When a type was found, the error
            // text returned by detType is not inspected here.
            WriteLine(sw, stAddrPrefix + ".AddrFlags", stAddressFlags);
            WriteLine(sw, stVarPrefix + ".Class", (uint)dt.first.Class);
            WriteLine(sw, stVarPrefix + ".Size", Helper.GetTypeSize(dt.first));
            return "";
        }

        private static string UintToDecStr(uint ui)
        {
            return ui.ToString(CultureInfo.InvariantCulture);
        }

        private static string FloatToDecStr(float f)
        {
            return f.ToString("R", CultureInfo.InvariantCulture);
        }

        private static string BoolTo10(bool b)
        {
            return b ? "1" : "0";
        }

        private static void WriteLine(StreamWriter sw, string stKey, uint uiValue)
        {
            WriteLine(sw, stKey, UintToDecStr(uiValue));
        }

        private static void WriteLine(StreamWriter sw, string stKey, string stValue)
        {
            // Each entry is the key, a semicolon and space, then the value and CRLF, for example
            // "Version; 0x03050000".
            sw.Write("{0}; {1}\r\n", stKey, stValue);
        }
    }
}
