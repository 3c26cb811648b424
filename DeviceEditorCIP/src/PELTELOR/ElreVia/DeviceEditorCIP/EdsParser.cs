/*
 * Turns a value string from an EDS file into IEC literal text for a given CIP data type. It
 * rewrites hex and binary prefixes for numeric and bit-string types, gives TRUE or FALSE for BOOL,
 * and unquotes and unescapes strings. Values of other types come back only trimmed.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Localization;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    public static class EdsParser
    {
       static IConverterFromIEC2 conv = APEnvironment.LanguageModelMgr.GetConverterFromIEC() as IConverterFromIEC2;

       public static string ConvertToIEC(string stEDSValue, CIPDataType eDataType)
       {
         stEDSValue = stEDSValue.Trim();
         string result = stEDSValue;
         if (eDataType.IsSignedNumeric() || eDataType.IsUnsignedNumeric() || eDataType.IsBitString())
         {
            if (stEDSValue.StartsWith("0x", StringComparison.InvariantCultureIgnoreCase))
            {
                // For example "0x1F" becomes "16#1F"; the prefix check ignores case.
                result = "16#" + stEDSValue.Substring(2);
            }
            else if (eDataType.IsBitString() && stEDSValue.StartsWith("0b", StringComparison.InvariantCultureIgnoreCase))
            {
                // The binary prefix is handled only for bit strings, e.g. "0b101" becomes "2#101".
                result = "2#" + stEDSValue.Substring(2);
             }

            if (eDataType == CIPDataType.BOOL)
            {
               try
               {
                object intValue;
                TypeClass eType;
                // This parses the already converted literal, so "0x01" is read as 16#01 and gives
                // TRUE. An exception here or in the conversion leaves the literal as it was.
                conv.GetInteger(result, out intValue, out eType);
                if (Convert.ToUInt32(intValue) == 0)
                {
                   result = "FALSE";
                }
                else
                {
                   result = "TRUE";
                }
               }
               catch
               {
                  
               }
            }

         }
         else if (eDataType.IsString())
         {
            // Drops the wide-string L marker so the quote check below applies; the match ignores
            // case.
            if (eDataType == CIPDataType.WSTRING && (stEDSValue.StartsWith("L\"", StringComparison.InvariantCultureIgnoreCase)))
            {
               stEDSValue = stEDSValue.Substring(1);
            }
            string strInSingleQuotes = stEDSValue;
            if (strInSingleQuotes.StartsWith("\"") && strInSingleQuotes.EndsWith("\""))
            {
               strInSingleQuotes = strInSingleQuotes.Remove(0, 1);
               strInSingleQuotes = strInSingleQuotes.Remove(strInSingleQuotes.Length - 1, 1);
               // Quotes are stripped and escapes resolved, e.g. a quoted a\tb becomes a, tab, b.
               // Unquoted text is kept as is.
               strInSingleQuotes = Regex.Unescape(strInSingleQuotes);
            }
            result = strInSingleQuotes;
            
         }
         return result;
       }
    }
}
