using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.Trace.Configuration.Common
{
    /// <summary>What a trace packet is made of: its flags, and the types that a trace can record.</summary>
    internal static class Helper
    {
        /// <summary>The packet's flags: a trigger, a condition.</summary>
        internal static TriggerFlags GetPacketFlags(TraceRec tr)
        {
            TriggerFlags flags = GetTriggerFlags(tr);
            if (!string.IsNullOrWhiteSpace(tr.Condition))
                flags |= TriggerFlags.Condition;
            return flags;
        }

        /// <summary>Trigger when the trace names a trigger variable.</summary>
        internal static TriggerFlags GetTriggerFlags(TraceRec tr)
        {
            return string.IsNullOrWhiteSpace(tr.TriggerVariable) ? TriggerFlags.None : TriggerFlags.Trigger;
        }

        /// <summary>The type that the text declares; null when it is none.</summary>
        internal static ICompiledType ParseType(string stType)
        {
            IScanner scanner = APEnvironment.LanguageModelMgr.CreateScanner(stType, false, false, false, false);
            IParser2 parser = APEnvironment.LanguageModelMgr.CreateParser(scanner) as IParser2;
            return parser?.ParseTypeDeclaration();
        }

        /// <summary>The elementary types that the controller samples as numbers: not strings, not structured types.</summary>
        internal static bool IsTraceType(TypeClass typeClass)
        {
            switch (typeClass)
            {
                case TypeClass.BOOL: case TypeClass.BIT:
                case TypeClass.REAL: case TypeClass.LREAL:
                case TypeClass.TIME: case TypeClass.LTIME: case TypeClass.TIME_OF_DAY: case TypeClass.DATE: case TypeClass.DATE_AND_TIME:
                case TypeClass.ENUM:
                    return true;
                default:
                    return APEnvironment.LanguageModelMgr.TypeInfo.IsInteger(typeClass);
            }
        }

        internal static uint GetTypeSize(ICompiledType type)
        {
            return type == null ? 0u : (uint)type.Size(null);
        }
    }
}
