using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.ProjectLocalization;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.NWLObject
{
    /// <summary>Helpers shared by the network-language visitors.</summary>
    internal static class Common
    {
        /// <summary>The deepest nesting of brackets that an IL network may have.</summary>
        public const int MaximalNestingLevel = 64;

        /// <summary>
        /// Whether an operand must be put in brackets before it is spliced into an expression: it
        /// holds a blank or an operator outside brackets and quotes ("a + b", "x = 1").
        /// </summary>
        public static bool BracketsRequired(string stExpr)
        {
            int nDepth = 0;
            char quote = '\0';
            foreach (char c in stExpr ?? "")
            {
                if (quote != '\0')
                {
                    if (c == quote)
                        quote = '\0';
                }
                else if (c == '\'' || c == '"')
                    quote = c;
                else if (c == '(' || c == '[')
                    nDepth++;
                else if (c == ')' || c == ']')
                    nDepth--;
                else if (nDepth == 0 && (char.IsWhiteSpace(c) || "+-*/=<>&".IndexOf(c) >= 0))
                    return true;
            }
            return false;
        }

        /// <summary>An IL line with neither operator, operand nor brackets.</summary>
        public static bool IsEmptyStatement(IILStatement statement)
        {
            return string.IsNullOrWhiteSpace(statement.Operator)
                && (statement.Operand == null || string.IsNullOrWhiteSpace(statement.Operand.OperandExpr))
                && string.IsNullOrWhiteSpace(statement.PreFix) && string.IsNullOrWhiteSpace(statement.PostFix);
        }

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

        /// <summary>The IEC operator of a box's type.</summary>
        public static Operator GetOperator(IBoxTreeBox box)
        {
            return GetOperator(box.BoxType);
        }

        /// <summary>Whether a network's source holds a statement: something beside blanks and pragmas.</summary>
        public static bool ContainsCode(string stSource)
        {
            bool bPragma = false;
            foreach (char c in stSource ?? "")
            {
                if (bPragma)
                    bPragma = c != '}';
                else if (c == '{')
                    bPragma = true;
                else if (!char.IsWhiteSpace(c))
                    return true;
            }
            return false;
        }

        public static PromptResult ShowPrompt(string stMessage, PromptChoice choice, PromptResult defaultResult, string stMessageKey)
        {
            return SystemInstances.MessageService.Prompt(stMessage, choice, defaultResult, stMessageKey);
        }

        /// <summary>The local id of the left power rail in a PLCopen LD body; the elements count from 1.</summary>
        public const ulong ReservedIdLeftPowerRail = 0;

        /// <summary>The PLCopen modifiers of the flags of an operand, coil or pin.</summary>
        public static void GetFlags(IFlags flags, out bool bNegated, out PELTELOR.ELREVIA.PLCopenXMLCommon.EdgeModifier edge, out PELTELOR.ELREVIA.PLCopenXMLCommon.StorageModifier storage)
        {
            IFlags2 flags2 = flags as IFlags2;
            bNegated = flags2 != null && flags2.Negation2;
            edge = flags == null ? PELTELOR.ELREVIA.PLCopenXMLCommon.EdgeModifier.None
                : flags.Rtrig ? PELTELOR.ELREVIA.PLCopenXMLCommon.EdgeModifier.Rising
                : flags.Ftrig ? PELTELOR.ELREVIA.PLCopenXMLCommon.EdgeModifier.Falling : PELTELOR.ELREVIA.PLCopenXMLCommon.EdgeModifier.None;
            storage = flags2 != null && flags2.Set2 ? PELTELOR.ELREVIA.PLCopenXMLCommon.StorageModifier.Set
                : flags2 != null && flags2.Reset ? PELTELOR.ELREVIA.PLCopenXMLCommon.StorageModifier.Reset : PELTELOR.ELREVIA.PLCopenXMLCommon.StorageModifier.None;
        }

        /// <summary>The local ids that an input is connected to.</summary>
        public static List<ulong> InputConnectionToRefList(PELTELOR.ELREVIA.PLCopenXMLCommon.ConnectionPointIn cpi)
        {
            List<ulong> refs = new List<ulong>();
            foreach (PELTELOR.ELREVIA.PLCopenXMLCommon.Connection c in cpi.GetInputConnections())
                refs.Add(c.RefLocalId);
            return refs;
        }

        public static readonly LocalizationTexts TranslationHelper = new LocalizationTexts();

        /// <summary>Makes the localizable texts of the networks and adds each once.</summary>
        public class LocalizationTexts
        {
            public ILocalizableText CreateText(string stText)
            {
                return new LocalizableText(stText);
            }

            public void AddToResultWithPositionCheck(LocalizationEventArgs args, Guid objectGuid, ILocalizableText text, int nPosition, IList<ILocalizableText> result)
            {
                foreach (ILocalizableText other in result)
                    if (other.Text == text.Text)
                        return;
                result.Add(text);
            }

            private class LocalizableText : ILocalizableText
            {
                public LocalizableText(string stText)
                {
                    Text = stText;
                }

                public string Text { get; }
            }
        }

        /// <summary>A box that calls an IEC operator, which IL writes as an operator line.</summary>
        public static bool OperatorLikeCall(IBoxTreeBox box)
        {
            return box.CallType == Operator.operOPERATORCALL || (box.CallType != Operator.NOP && box.CallType == GetOperator(box));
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
