/*
 * Turns the text default value of a dictionary object into a number. The unsigned path hands the
 * text to COBIDFormulaParser. The integer path rewrites lowercase "0x" prefixes to IEC "16#" form
 * and parses the result with one IEC converter, which is fetched once from the language model
 * manager and shared by the parsing methods.
 */
using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.MathFunctions;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    public class ODValueConverter
    {
        

        /// <summary>
        /// bIsFormula reports whether the default value needs calculation. The returned number is
        /// whatever CalculateCOBID writes out for the default value with 0 as its first argument,
        /// so that output replaces the uiDefaultValue passed in.
        /// </summary>
        public static uint GetUIntValue(ISimpleObject obj, uint uiDefaultValue, out bool bIsFormula)
        {
            bool bIgnored;
            bIsFormula = COBIDFormulaParser.NeedsCalculation(obj.DefaultValue, out bIgnored);

            COBIDFormulaParser.CalculateCOBID(0, obj.DefaultValue, out uiDefaultValue);
            return uiDefaultValue;
        }


        /// <summary>
        /// Obtained during type initialization, and the cast assumes the manager implements
        /// ILanguageModelManager21.
        /// </summary>
        static PELTELOR.ElreVia.Core.LanguageModel.IConverterFromIEC conv = (APEnvironment.LanguageModelMgr as PELTELOR.ElreVia.Core.LanguageModel.ILanguageModelManager21).GetConverterFromIEC();

        private static uint ConvertUintValue(string stValue, uint uiDefaultValue)
        {
            object value = null;
            TypeClass tc = default(TypeClass);
            try
            {
                // For example "0x1A" becomes "16#1a". A null string throws here and falls through
                // to the catch, which returns the default.
                stValue = stValue.ToLowerInvariant().Replace("0x", "16#");

                if (string.IsNullOrEmpty(stValue))
                    return uiDefaultValue;
                conv.GetInteger(stValue, ref value, ref tc);
                return Convert.ToUInt32(value);

            }
            catch
            {
                return uiDefaultValue;
            }
        }

        public static uint GetUIntValue(ISimpleObject obj)
        {
            return GetUIntValue(obj, 0);
        }

        public static uint GetUIntValue(ISimpleObject obj, uint uiDefaultValue)
        {
            bool bIsFormula = false;
            return GetUIntValue(obj, uiDefaultValue, out bIsFormula);   
        }

        public static int GetIntValue(ISimpleObject obj, int iDefaultValue)
        {
            string stValue;
            int iValue;
            object value = null;
            TypeClass tc = default(TypeClass);
            try
            {
                stValue = obj.DefaultValue.ToLowerInvariant().Replace("0x", "16#");
                conv.GetInteger(stValue, ref value, ref tc);
                iValue = Convert.ToInt32(value);

            }
            catch
            {
                
                // Any failure yields iDefaultValue, such as a null default value, unparsable text
                // or a value outside Int32.
                iValue = iDefaultValue;
            }

            return iValue;
        }

    }
}
