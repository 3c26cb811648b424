/*
 * Produces the body of a text-checksum function as source lines in the target language, which is
 * C# unless the target is JAVA. Output is produced only when the requested function name
 * normalizes to the same identifier as VisuFctCalculateTextChecksum. Any other name gives an empty
 * string. The generated code returns 0 for a null text and the string's hash code otherwise.
 */
using System;
using System.Collections.Generic;
using System.Text;

using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    [TypeGuid("{186706C0-2007-4248-9C7E-8DEE5F939412}")]
    internal sealed class VisuFctCalculateTextChecksum : IExternalImplementation
    {
        public string GetImplementation(IConverterContext converterContext, string stFunctionBlockName, string stFunctionName)
        {
            StringBuilder stBuilder = new StringBuilder();
            IIdentifierGenerator idGenerator = converterContext.IdentifierGenerator;
            TargetLanguage targetLanguage = converterContext.ConversionConfiguration.Target;

            stFunctionName = idGenerator.GetNormalizedIdentifier(stFunctionName, IdentifierType.FunctionName);
            string normalizedName = idGenerator.GetNormalizedIdentifier("VisuFctCalculateTextChecksum", IdentifierType.FunctionName);

            // Both names pass through the same normalization, so only normalized forms are
            // compared. A null normalized name skips the body.
            if (stFunctionName != null && stFunctionName.Equals(normalizedName))
            {
                string pstText = idGenerator.GetNormalizedIdentifier("pstText", IdentifierType.Variable);
                
                // c#
                string stringClassName = "string";
                string getHashCodeMethodName = "GetHashCode";
                // In C#, GetHashCode returns an int. The uint cast inside unchecked turns negative
                // hashes into large positive values, so -1 becomes 4294967295 in lChecksum. In
                // Java, hashCode widens to long with its sign kept, so -1 stays -1.
                string prefix = "unchecked((uint) ";
                string suffix = ")";
                if (targetLanguage == TargetLanguage.JAVA)
                {
                    stringClassName = "String";
                    getHashCodeMethodName = "hashCode";
                    prefix = String.Empty;
                    suffix = String.Empty;
                }
                // Each emitted line starts with two tabs, and AppendLine ends it with a line
                // break.
                stBuilder.AppendLine("\t\tlong lChecksum = 0L;");
                stBuilder.AppendLine(string.Format("\t\tif (null != {0})", pstText));
                stBuilder.AppendLine("\t\t{");
                // The parameter is wrapped in a new object of the target's string class before it
                // is hashed.
                stBuilder.AppendLine(string.Format("\t\t\t{0} stText = new {0}({1});", stringClassName, pstText));
                stBuilder.AppendLine(string.Format("\t\t\tlChecksum = {0}stText.{1}(){2};", prefix, getHashCodeMethodName, suffix));
                stBuilder.AppendLine("\t\t}");
                stBuilder.AppendLine("\t\treturn lChecksum;");
            }

            return stBuilder.ToString();
        }

        public Dictionary<string, IdentifierType> GetDeclaredIdentifiers()
        {
            // This returns null rather than an empty table.
            return null;
        }

    }
}
