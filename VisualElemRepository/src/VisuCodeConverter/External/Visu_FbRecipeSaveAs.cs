/*
 * Produces a one-line body, return 0L, for a function named Execute in this recipe-save block. Any
 * other function name yields an empty string. The L suffix gives a long literal in both C# and
 * Java.
 */
using System;
using System.Collections.Generic;
using System.Text;

using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.Components;


namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    [TypeGuid("{94A33551-E4F4-4370-8074-B5C29EAC20EC}")]
    internal sealed class Visu_FbRecipeSaveAs : IExternalImplementation
    {
             public string GetImplementation(IConverterContext converterContext, string stFunctionBlockName, string stFunctionName)
        {

            StringBuilder stBuilder = new StringBuilder();
            IIdentifierGenerator idGenerator = converterContext.IdentifierGenerator;

            stFunctionName = idGenerator.GetNormalizedIdentifier(stFunctionName, IdentifierType.FunctionName);
            string normalizedName = idGenerator.GetNormalizedIdentifier("Execute", IdentifierType.FunctionName);

            // A null normalized name fails this test and gives no body.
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
