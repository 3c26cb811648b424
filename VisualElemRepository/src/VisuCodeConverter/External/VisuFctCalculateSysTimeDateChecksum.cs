/*
 * For VisuFctCalculateSysTimeDateChecksum only, generates a method body that returns the hash code
 * of the current date and time, written in Java or C# according to the conversion target. Any
 * other function name yields an empty string, and no identifiers are declared.
 */
using System;
using System.Collections.Generic;
using System.Text;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.LanguageModel;


namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    /// <summary>
    /// Implementation of the VisuFctCalculateSysTimeDateChecksum
    /// </summary>
    [TypeGuid("{953FE43C-0236-4744-B931-BAAFB997BC95}")]
    internal sealed class VisuFctCalculateSysTimeDateChecksum : IExternalImplementation
    {

        #region IExternalImplementation Member

        /// <summary>
        /// Returns the external implementation
        /// </summary>
        /// <param name="converterContext">Converter context</param>
        /// <param name="stFunctionBlockName">Function block name</param>
        /// <param name="stFunctionName">Function name</param>
        /// <returns>Generated code</returns>
        public string GetImplementation(IConverterContext converterContext, string stFunctionBlockName, string stFunctionName)
        {
            StringBuilder sb = new StringBuilder();

            TargetLanguage targetLanguage = converterContext.ConversionConfiguration.Target;

            IIdentifierGenerator identifierGenerator = converterContext.IdentifierGenerator;
            // The incoming name and the expected name pass through the same Method normalisation
            // before they are compared.
            stFunctionName = identifierGenerator.GetNormalizedIdentifier(stFunctionName, IdentifierType.Method);
            string stVisuFctCalculateSysTimeDateChecksum = identifierGenerator.GetNormalizedIdentifier("VisuFctCalculateSysTimeDateChecksum", IdentifierType.Method);

            // string.Equals is an ordinal, case-sensitive comparison; a null normalised name falls
            // through to the empty result.
            if (stFunctionName != null && stFunctionName.Equals(stVisuFctCalculateSysTimeDateChecksum))
            {
                if (targetLanguage == TargetLanguage.Java)
                {
                    // Both lines are indented by two tabs and end with a return, so they form a
                    // complete body; the value depends on the moment the generated code runs.
                    sb.AppendLine("\t\tjava.util.Date now = new java.util.Date();");
                    sb.AppendLine("\t\treturn now.hashCode();");
                }
                else
                {
                    sb.AppendLine("\t\tSystem.DateTime now = System.DateTime.Now;");
                    sb.AppendLine("\t\treturn now.GetHashCode();");
                }                
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns the declared identifiers (for the target language)
        /// </summary>
        /// <returns>Identifier</returns>
        public Dictionary<string, IdentifierType> GetDeclaredIdentifiers()
        {
            // Null means that this implementation declares no identifiers of its own.
            return null;
        }
        #endregion
    }
}
