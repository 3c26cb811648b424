/*
 * For Visu_FctStrConcat only, generates a method body that copies str2's characters into pstr1
 * starting at dwOffset and returns the length of the resulting null-terminated text. Java and C#
 * share the same text; only the array length member and the boolean type come from
 * TargetLanguageSpecials. Any other function name yields an empty string.
 */
using System;
using System.Collections.Generic;
using System.Text;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.IECCodeConverter;

namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    /// <summary>
    /// Externe Implementierung von 'Visu_FctStrConcat'
    /// </summary>
    [TypeGuid("{8085EF81-2DFA-4880-9072-0202C66D8850}")]
    internal sealed class Visu_FctStrConcat : IExternalImplementation
    {

        #region IExternalImplementation Member

        /// <summary>
        /// Externe Implementierung erzeugen
        /// </summary>
        /// <param name="converterContext">Kontext der Codekonvertierung</param>
        /// <param name="stFunctionBlockName">Name (normalisiert) des verwendeten Funktionsblocks, null - Falls Funktion extern aufgerufen wird</param>
        /// <param name="stFunctionName">Name (normalisiert) der anzuwendenden Funktion/Methode</param>
        /// <returns>Generierter Code für die angegebene externe Implementierung</returns>
        public string GetImplementation(IConverterContext converterContext, string stFunctionBlockName, string stFunctionName)
        {
            StringBuilder sb = new StringBuilder();

            IIdentifierGenerator identifierGenerator = converterContext.IdentifierGenerator;
            // Both names go through the same Method normalisation; the ordinal Equals below is
            // case-sensitive.
            stFunctionName = identifierGenerator.GetNormalizedIdentifier(stFunctionName, IdentifierType.Method);
            string stVisu_FctStrConcat = identifierGenerator.GetNormalizedIdentifier("Visu_FctStrConcat", IdentifierType.Method);
            
            if (stFunctionName != null && stFunctionName.Equals(stVisu_FctStrConcat))
            {
                // The emitted code expects pstr1 and str2 with char array value members, and a
                // dwOffset, to be in scope.
                sb.AppendLine("\t\tchar[] arrTarget = pstr1.value;");
                sb.AppendLine("\t\tchar[] arrSource = str2.value;");
                sb.AppendLine("\t\tint iIndexTarget = (int)dwOffset;");
                sb.AppendLine("\t\tint iIndexSource = 0;");
                // Copying stops at whichever array ends first, so the target is never written past
                // its length, and a shorter source leaves the rest of the target untouched.
                sb.AppendLine(String.Format("\t\twhile (iIndexTarget < arrTarget.{0} && iIndexSource < arrSource.{0})", converterContext.TargetLanguageSpecials.ArrayLengthMember));
                sb.AppendLine("\t\t{");
                sb.AppendLine("\t\t\tarrTarget[iIndexTarget] = arrSource[iIndexSource];");
                sb.AppendLine("\t\t\tiIndexTarget++;");
                sb.AppendLine("\t\t\tiIndexSource++;");
                sb.AppendLine("\t\t}");
                // The scan counts characters from index 0 up to the first null or up to
                // iIndexTarget, whichever comes first.
                sb.AppendLine("\t\tint iLength = 0;");
                sb.AppendLine("\t\tchar cNull = (char)0;");
                sb.AppendLine(String.Format("\t\t{0} bNullFound = false;", converterContext.TargetLanguageSpecials.BooleanType));
                sb.AppendLine("\t\twhile (!bNullFound && iLength < iIndexTarget)");
                sb.AppendLine("\t\t{");
                sb.AppendLine("\t\t\tif (cNull == arrTarget[iLength])");
                sb.AppendLine("\t\t\t{");
                sb.AppendLine("\t\t\t\tbNullFound = true;");
                sb.AppendLine("\t\t\t}");
                sb.AppendLine("\t\t\telse");
                sb.AppendLine("\t\t\t{");
                sb.AppendLine("\t\t\t\tiLength++;");
                sb.AppendLine("\t\t\t}");
                sb.AppendLine("\t\t}");
                // Example: the target holds a, b and then nulls, dwOffset is 2 and the source is
                // x, y, null. Indexes 2 to 4 receive x, y and null, iIndexTarget becomes 5, and
                // the scan stops at the null at index 4, returning 4. A source of x, y, z with no
                // null returns 5.
                sb.AppendLine("\t\treturn iLength;");

            }

            return sb.ToString();
        }

        /// <summary>
        /// Liefert die deklarierten Bezeichner (für die angegebene Zielsprache) mit ihrem Typ
        /// </summary>
        /// <returns>Namen der externen Implementierung mit dem zugeordneten Bezeichnertyp bzw. null</returns>
        public Dictionary<string, IdentifierType> GetDeclaredIdentifiers()
        {
            return null;
        }
        #endregion
    }
}
