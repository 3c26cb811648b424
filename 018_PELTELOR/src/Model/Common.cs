using System;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.NWLObject
{
    /// <summary>Helpers shared by the network-language visitors.</summary>
    internal static class Common
    {
        /// <summary>Whether the IL conversion uses the current semantics of negated assignments.</summary>
        public static bool NewSemantics = true;

        /// <summary>The IEC operator that a box type names; NOP when it names none.</summary>
        public static Operator GetOperator(string stBoxType)
        {
            switch ((stBoxType ?? "").Trim().ToUpperInvariant())
            {
                case "AND": return Operator.operAND;
                case "OR": return Operator.operOR;
                case "XOR": return Operator.operXOR;
                case "NOT": return Operator.NOT;
                case "ADD": return Operator.Add;
                case "SUB": return Operator.Sub;
                case "MUL": return Operator.Mul;
                case "DIV": return Operator.Div;
                case "MOD": return Operator.Mod;
                case "GT": return Operator.GT;
                case "GE": return Operator.GE;
                case "EQ": return Operator.EQ;
                case "NE": return Operator.NE;
                case "LE": return Operator.LE;
                case "LT": return Operator.LT;
                case "MAX": return Operator.MAX;
                case "MIN": return Operator.MIN;
                case "SEL": return Operator.operSEL;
                case "MOVE": return Operator.operMOVE;
                case "LIMIT": return Operator.operLIMIT;
                default: return Operator.NOP;
            }
        }

        /// <summary>A box that calls an IEC operator, which IL writes as an operator line.</summary>
        public static bool OperatorLikeCall(IBoxTreeBox box)
        {
            return box.CallType == Operator.operOPERATORCALL;
        }

        public static bool GetEnByPropertyOrParam(IBoxTreeBox box)
        {
            return Array.Exists(box.InputParams.Names, n => string.Equals((n ?? "").Trim(), "EN", StringComparison.OrdinalIgnoreCase));
        }

        public static bool GetEnoByPropertyOrParam(IBoxTreeBox box)
        {
            return Array.Exists(box.OutputParams.Names, n => string.Equals((n ?? "").Trim(), "ENO", StringComparison.OrdinalIgnoreCase));
        }
    }
}
