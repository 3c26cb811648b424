/*
 * Validates, normalizes and evaluates COB-ID formulas built from constants and $NODEID. Parse
 * checks the allowed shapes with a regular expression, and CalculateCOBID evaluates a valid
 * formula for a given node ID. NormalizeFormula and SetFormulaPDOProperties both split the formula
 * at the characters / + - * ( ) and let the language model scanner classify each piece. Value
 * pieces are rewritten as numbers, and the other pieces are copied unchanged.
 * SetFormulaPDOProperties normalizes first, so bits 30 and 31 are stripped and then set again from
 * its flags.
 */
using System.Text.RegularExpressions;
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceEditorCANbus.MathFunctions
{
    public class COBIDFormulaParser
    {
        /// <summary>
        /// Lowercases the formula, turns 0x into 16#, removes spaces and upper-cases the result.
        /// For example, "0x40000180 + $nodeid" becomes "16#180+$NODEID" after masking.
        /// </summary>
        public static string NormalizeFormula(string stFormula)
        {
            stFormula = stFormula.ToLowerInvariant().Replace("0x", "16#").Replace(" ", "");

            bool bSecondParameter;
            Operator eOperator;
            bool bValueNegative;
            string stNormalizedParameter = string.Empty;

            for (int nIndex = 0; nIndex < stFormula.Length; )
            {
                bool bJump = true;
                string stToken = string.Empty;
                int nDelimiterPos = stFormula.ToLowerInvariant().IndexOfAny("/+-*()".ToCharArray(), nIndex);
                if (nDelimiterPos < 0)
                {
                    nDelimiterPos = stFormula.Length;
                }

                // The previous character is read only from index 2 on, and the next delimiter only
                // when it is not the last character; otherwise each stays a space and counts as
                // the start or end of the formula.
                char cPrevDelimiter = ' ';
                char cNextDelimiter = ' ';
                if (nIndex - 1 > 0)
                {
                    cPrevDelimiter = stFormula[nIndex - 1];
                }
                if (nDelimiterPos < stFormula.Length - 1)
                {
                    cNextDelimiter = stFormula[nDelimiterPos];
                }

                stToken = stFormula.Substring(nIndex, nDelimiterPos - nIndex);

                IScanner scanner = APEnvironment.LanguageModelMgr.CreateScanner(stToken, false, false, false, false);
                scanner.Initialize(stToken);
                IToken token;
                scanner.GetNext(out token);
                if (token.Type == TokenType.Value)
                {
                    uint uValue;
                    ulong uiParsed;
                    scanner.GetInteger(token, out uiParsed, out bSecondParameter, out eOperator, out bValueNegative);
                    // The value is cut to 32 bits, then masked to its low 25 bits.
                    uValue = (uint)uiParsed;
                    uValue = uValue & 0x1FFFFFFu; // remove PDO flags

                    // A zero is kept only when it stands alone as an added or subtracted term. For
                    // example, in "16#0*$nodeid" the previous character is a space and the next is
                    // '*', so "16#0*" is dropped and "$NODEID" remains.
                    if (uValue == 0
                        && !((cPrevDelimiter == '+'
                        || cPrevDelimiter == '-'
                        || cPrevDelimiter == ' ')
                        && cNextDelimiter == ' '
                        || cPrevDelimiter == ' '
                        && (cNextDelimiter == '+'
                        || cNextDelimiter == '-')))
                    {
                        // drop the zero together with its following delimiter
                        bJump = false;
                    }
                    else
                    {
                        // Hex constants stay hex with upper-case digits, and decimal constants
                        // stay decimal.
                        if (stToken.StartsWith("16#"))
                        {
                            stNormalizedParameter += "16#" + uValue.ToString("X");
                        }
                        else
                        {
                            stNormalizedParameter += uValue.ToString();
                        }
                    }
                }
                else
                {
                    stNormalizedParameter += stToken;
                }
                if (nDelimiterPos < stFormula.Length & bJump)
                {
                    stNormalizedParameter += stFormula.Substring(nDelimiterPos, 1);
                }

                nIndex = nDelimiterPos + 1;
            }

            return stNormalizedParameter.ToUpperInvariant();


        }

        /// <summary>
        /// Sets bit 31 when disabled and bit 30 when RTR is not allowed, then ORs these into the
        /// first constant that stands as an added term. For example, "0x180+$nodeid" with disabled
        /// and RTR allowed gives "16#80000180+$NODEID". With both flags true, the normalized
        /// formula is returned unchanged.
        /// </summary>
        public static string SetFormulaPDOProperties(string stFormula, bool bEnabled, bool bRTR)
        {
            bool bSecondParameter;
            Operator eOperator;
            bool bValueNegative;

            UInt32 uPDOProperties = 0;
            if (!bEnabled)
            {
                uPDOProperties |= 0x80000000u; //Bit 31
            }

            if (!bRTR)
            {
                uPDOProperties |= 0x40000000u; // Bit 30
            }

            stFormula = NormalizeFormula(stFormula);

            string stNewFormula = string.Empty;

            if (uPDOProperties != 0)
            {
                bool bPDOPropertiesSet = false;
                for (int nIndex = 0; nIndex < stFormula.Length; )
                {
                    string stParameter = string.Empty;
                    int nDelimiterPos = stFormula.ToLowerInvariant().IndexOfAny("/+-*()".ToCharArray(), nIndex);
                    if (nDelimiterPos < 0)
                    {
                        nDelimiterPos = stFormula.Length;
                    }

                    char cPrevDelimiter = ' ';
                    char cNextDelimiter = ' ';
                    if (nIndex - 1 > 0)
                    {
                        cPrevDelimiter = stFormula[nIndex - 1];
                    }
                    if (nDelimiterPos < stFormula.Length - 1)
                    {
                        cNextDelimiter = stFormula[nDelimiterPos];
                    }

                    stParameter = stFormula.Substring(nIndex, nDelimiterPos - nIndex);

                    IScanner scanner = APEnvironment.LanguageModelMgr.CreateScanner(stParameter, false, false, false, false);
                    scanner.Initialize(stParameter);
                    IToken token;
                    scanner.GetNext(out token);

                    if (token.Type == TokenType.Value)
                    {
                        ulong uiParameter;
                        scanner.GetInteger(token, out uiParameter, out bSecondParameter, out eOperator, out bValueNegative);
                        if (!bPDOPropertiesSet)
                        {
                            // This is the same term test as in NormalizeFormula, except that a
                            // term preceded by '-' is never chosen.
                            if (cPrevDelimiter == ' '
                                && (cNextDelimiter == '+' || cNextDelimiter == '-')
                                || cPrevDelimiter == '+' && cNextDelimiter == ' '
                                || (cPrevDelimiter == ' ' && cNextDelimiter == ' '))
                            {
                                uiParameter |= (UInt32)uPDOProperties;
                                bPDOPropertiesSet = true;
                            }
                        }
                        if (stParameter.StartsWith("16#"))
                        {
                            stNewFormula += "16#" + uiParameter.ToString("X");
                        }
                        else
                        {
                            stNewFormula += uiParameter.ToString();
                        }
                    }
                    else
                    {
                        stNewFormula += stParameter;
                    }

                    if (nDelimiterPos < stFormula.Length)
                    {
                        stNewFormula += stFormula.Substring(nDelimiterPos, 1);
                    }

                    nIndex = nDelimiterPos + 1;
                }

                // When no constant qualifies, a separate term is appended; for example, "$nodeid"
                // becomes "$NODEID+16#80000000".
                if (!bPDOPropertiesSet)
                {
                    stNewFormula += "+16#" + uPDOProperties.ToString("X");
                }
            }
            else
            {
                stNewFormula = stFormula;
            }

            return stNewFormula.ToUpperInvariant();
        }

        /// <summary>
        /// Accepts a constant, or a constant plus $nodeid optionally multiplied by a constant, or
        /// $nodeid optionally multiplied by a constant plus an optional constant. Constants are
        /// decimal or hex written with 16# or 0x. Subtraction, division and parentheses are
        /// rejected; for example, "16#180 + $nodeid" matches and "$nodeid-1" does not.
        /// </summary>
        public static bool Parse(string stFormula)
        {
            stFormula = stFormula.ToLowerInvariant();
            Regex validFormula = new Regex(@"^\s*(" +
                                              @"(([0-9]+|((16#|0x)[0-9a-f]+))(\s*\+\s*(((([0-9]+|((16#|0x)[0-9a-f]+))\s*\*\s*)?\$nodeid)|(\$nodeid\s*\*\s*([0-9]+|((16#|0x)[0-9a-f]+)))))?" +
                                              @")|(" +
                                              @"(((([0-9]+|((16#|0x)[0-9a-f]+))\s*\*\s*)?\$nodeid)|(\$nodeid\s*\*\s*([0-9]+|((16#|0x)[0-9a-f]+))))" +
                                              @"(\s*\+\s*([0-9]+|((16#|0x)[0-9a-f]+)))?)" +
                                              @")\s*$");
            return validFormula.IsMatch(stFormula);

        }

        /// <summary>
        /// Returns false for invalid formulas and for a bare constant such as "16#180".
        /// </summary>
        public static bool NeedsCalculation(string stFormula)
        {
            stFormula = stFormula.ToLowerInvariant();
            return Parse(stFormula) && (stFormula.Contains("$nodeid") || stFormula.Contains("*"));
        }

        /// <summary>
        /// Returns false and a COB-ID of 0 when Parse rejects the formula or evaluation throws. For
        /// example, node 5 with "16#180+$nodeid" is rewritten to "0x180+G" and gives 0x185, which
        /// is 389.
        /// </summary>
        public static bool CalculateCOBID(uint uiNodeID, string stFormula, out uint uiCOBID)
        {
            uiCOBID = 0;
            bool bIsValid = false;

            if (COBIDFormulaParser.Parse(stFormula))
            {
                stFormula = stFormula.ToLowerInvariant().Trim().Replace(" ", "");
                bIsValid = true;
                try
                {
                    MathParser parser = new MathParser();
                    parser.Parameters.Add(Parameters.G, (int)uiNodeID);
                    stFormula = stFormula.Replace("$nodeid", "G").Replace("16#", "0x");

                    uiCOBID = (uint)parser.Calculate(stFormula);
                }
                catch
                {
                    bIsValid = false;
                }
            }

            return bIsValid;
        }



    }
}
