/*
 * Produces a one-line body, return 0L, for a function named Execute in this block. Any other name,
 * or a null normalized name, yields an empty string. The L suffix makes the literal a long in both
 * C# and Java.
 */
using System;
using System.Collections.Generic;
using System.Text;

using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{

    [TypeGuid("{214162F2-E5F1-4673-92B4-5A5CE6491A5D}")]
    internal sealed class Visu_FbExecutePlcApplication : IExternalImplementation
    {
        public string GetImplementation(IConverterContext converterContext, string stFunctionBlockName, string stFunctionName)
        {
            StringBuilder stBuilder = new StringBuilder();
            IIdentifierGenerator idGenerator = converterContext.IdentifierGenerator;

            stFunctionName = idGenerator.GetNormalizedIdentifier(stFunctionName, IdentifierType.FunctionName);
            string normalizedName = idGenerator.GetNormalizedIdentifier("Execute", IdentifierType.FunctionName);

            // The normalized forms of both names are compared, not the raw text.
            if (stFunctionName != null && stFunctionName.Equals(normalizedName))
                stBuilder.AppendLine("\t\treturn 0L;");

            return stBuilder.ToString();
        }

        public Dictionary<string, IdentifierType> GetDeclaredIdentifiers()
        {
            // Returns null instead of an identifier table.
            return null;
        }

    }
}
