using System;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceEditorCANbus.MathFunctions;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.MathFunctions
{
    public class COBIDFormulaParser
    {
        /// <summary>
        /// Protect variable from CanSequence with call by value
        /// </summary>
        /// <param name="stFormula">COBID_Formula defined in CanEDS</param>
        /// <param name="removeEnableBit">True if not trailing Enable bit</param>
        /// <returns></returns>
        public static string NormalizeFormula(string stFormula, bool removeEnableBit)
        {
            // Lower-cases, turns "0x" into "16#" and removes spaces, then walks the terms between
            // the operators / + - * ( ). Integer constants are rewritten, other terms are copied
            // as they are, and the result is upper-cased.
            string stParsedFormula = string.Empty;
            stFormula = stFormula.ToLowerInvariant().Replace("0x", "16#").Replace(" ", "");
            int iPos = 0;
            while (iPos < stFormula.Length)
            {
                //Set flag for later use
                bool bNotHandleClosingBracket = true;
                string stParse = string.Empty;
                int iOpPos = stFormula.ToLowerInvariant().IndexOfAny("/+-*()".ToCharArray(), iPos);
                //No operator found, parse the rest
                if (iOpPos < 0)
                    iOpPos = stFormula.Length;

                char cBeforeChar = ' ';
                char cAfterChar = ' ';
                if (iPos - 1 > 0)
                    cBeforeChar = stFormula[iPos - 1];

                if (iOpPos < stFormula.Length - 1)
                    cAfterChar = stFormula[iOpPos];

                //Get the result string of the scanner
                stParse = stFormula.Substring(iPos, iOpPos - iPos);
                Core.LanguageModel.IScanner iScanner = APEnvironment.LanguageModelMgr.CreateScanner(
                                                            stParse, false, false, false, false);
                iScanner.Initialize(stParse);
                Core.LanguageModel.IToken iToken;
                iScanner.GetNext(out iToken);
                bool bSigned = false;
                ulong ulValue = 0;
                Core.LanguageModel.Operator eUnaryOp = Core.LanguageModel.Operator.NOP;
                bool bHasOperand = false;
                //Check token must be integer constant
                if (iToken.Type == Core.LanguageModel.TokenType.INTCONST)
                {
                    // With removeEnableBit only the identifier bits 0 to 28 are kept, so
                    // 16#80000180 becomes 16#180. Hex constants stay hex with upper-case digits,
                    // and decimal stays decimal.
                    iScanner.GetInteger(iToken, ref ulValue, ref bSigned, ref eUnaryOp, ref bHasOperand);
                    //Normalize the number
                    if (removeEnableBit)
                    {
                        //Remove Enable bit
                        ulValue &= 0x1FFFFFFF;
                    }
                    //Check if term can be eliminated completely
                    if (ulValue == 0 && !(
                        ((cBeforeChar == '+' || cBeforeChar == '-' || cBeforeChar == ' ') && cAfterChar == ' ') ||
                        (cBeforeChar == ' ' && (cAfterChar == '+' || cAfterChar == '-'))))
                    {
                        //Term and its trailing operator are dropped
                        bNotHandleClosingBracket = false;
                    }
                    else
                    {
                        // Reached for every non-zero constant, and for a zero only when the
                        // neighbour checks above keep it.
                        if (stParse.StartsWith("16#"))
                            stParsedFormula += "16#" + ulValue.ToString("X");
                        else
                            stParsedFormula += ulValue.ToString();
                    }
                }
                else
                {
                    stParsedFormula += stParse;
                }
                //Trailing operator
                if (iOpPos < stFormula.Length && bNotHandleClosingBracket)
                {
                    // Skipped when a zero term was dropped, so the operator after it is dropped as
                    // well.
                    stParsedFormula += stFormula.Substring(iOpPos, 1);
                }

                iPos = iOpPos + 1;
            }

            // Upper-casing turns "$nodeid" back into "$NODEID".
            return stParsedFormula.ToUpperInvariant();
        }

        /// <summary>
        /// For fast testing if a formula has the right format
        /// </summary>
        static Regex s_FormulaRegex = new Regex(@"^\s*((([0-9]+|((16#|0x)[0-9a-f]+))(\s*\+\s*(((([0-9]+|((16#|0x)[0-9a-f]+))\s*\*\s*)?\$nodeid)|(\$nodeid\s*\*\s*([0-9]+|((16#|0x)[0-9a-f]+)))))?)|((((([0-9]+|((16#|0x)[0-9a-f]+))\s*\*\s*)?\$nodeid)|(\$nodeid\s*\*\s*([0-9]+|((16#|0x)[0-9a-f]+))))(\s*\+\s*([0-9]+|((16#|0x)[0-9a-f]+)))?))\s*$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// For parsing the formula "1 +( 2 * $NODEID))" we don't need a complete parser.
        /// </summary> 
        /// <param name="stFormula">string with numbers and $NODEID. Restriction:Can't parse brackets.</param>
        /// <returns>True if formula seemed to be parsable.</returns>
        public static bool Parse(string stFormula)
        {
            bool bIsParsable = false;
            // Accepts only a constant, a $NODEID term, or one of each joined by '+', where the
            // $NODEID term may be multiplied by a constant on either side. Constants are decimal
            // or 16#/0x hex; brackets and '-' never match. "16#180 + $NODEID" and
            // "$NODEID*2+16#200" both match.
            bIsParsable = s_FormulaRegex.IsMatch(stFormula);
            return bIsParsable;
        }

        /// <summary>
        /// Checks if formula needs calculation for CanSequence.
        /// </summary>
        /// <param name="stFormula"></param>
        /// <param name="bExtendedFormula">true if sequences actions of RTR, SYNC, -EBIT can be used.</param>
        /// <returns>true if call by reference needed</returns>
        public static bool NeedsCalculation(string stFormula, out bool bExtendedFormula)
        {
            //calculation needed is value contains parametes like $NODEID
            //Make formula lower case for parsing
            stFormula = stFormula.ToLowerInvariant();
            // The result is true for any text containing '*' or "$nodeid", parsable or not, while
            // bExtendedFormula also needs a match. "$NODEID*2" gives true and extended,
            // "16#180+$NODEID" gives true only, and "16#180" gives false.
            bool bIsParsable = Parse(stFormula);
            bool bMultiplication = stFormula.Contains("*");
            bool bIsFormula = bMultiplication ||
                                stFormula.Contains("$nodeid");

            //extended formula only if multiplication with $NODEID
            bExtendedFormula = bIsParsable && bIsFormula && bMultiplication;
            return bIsFormula;
        }

        /// <summary>
        /// Only calculate the value with minimal error checking
        /// </summary>
        /// <param name="uiNodeID">NodeID of the slave</param>
        /// <param name="stFormula">Formula that contains $ and numbers</param>
        /// <returns></returns>
        public static bool CalculateCOBID(uint uiNodeID, string stFormula, out uint uiCOBID)
        {
            // uiCOBID stays 0 whenever false is returned, whether the formula does not match or
            // evaluation throws.
            uiCOBID = 0;
            //Check again if Formula is parsable
            bool bRetVal = false;
            if (Parse(stFormula))
            {
                //Format is not needed only remove whitespaces
                stFormula = stFormula.ToLowerInvariant().Trim().Replace(" ", "");
                bRetVal = true;
                try
                {
                    MathParser mathParser = new MathParser();
                    // $nodeid becomes parameter G holding the node id, and 16# is turned back into
                    // 0x before evaluation. For node 5, "16#180+$NODEID" is evaluated as 0x180+G,
                    // giving 0x185.
                    mathParser.Parameters.Add(Parameters.G, (int)uiNodeID);
                    //Replace the parameters
                    stFormula = stFormula.Replace("$nodeid", "G").Replace("16#", "0x");
                    //Calculate the formula with the given nodeID
                    uiCOBID = (uint)mathParser.Calculate(stFormula);
                }
                catch
                {
                    bRetVal = false;
                }
            }
            return bRetVal;
        }
    }
}
