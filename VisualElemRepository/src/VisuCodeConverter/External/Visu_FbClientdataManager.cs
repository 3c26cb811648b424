/*
 * Produces a one-line body, return true, for the function named prvInitialize. Any other name, or
 * a null normalized name, yields an empty string. The generated initializer always reports
 * success.
 */
using System;
using System.Collections.Generic;
using System.Text;


using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    [TypeGuid("{1E3DC396-5561-4aae-8655-4C96C21D9E39}")]
    internal sealed class Visu_FbClientdataManager : IExternalImplementation
    {
        public string GetImplementation(IConverterContext converterContext, string stFunctionBlockName, string stFunctionName)
        {
            StringBuilder stBuilder = new StringBuilder();
            IIdentifierGenerator idGenerator = converterContext.IdentifierGenerator;

            stFunctionName = idGenerator.GetNormalizedIdentifier(stFunctionName, IdentifierType.FunctionName);
            string normalizedName = idGenerator.GetNormalizedIdentifier("prvInitialize", IdentifierType.FunctionName);

            // The incoming name and prvInitialize are normalized in the same way before they are
            // compared.
            if (stFunctionName != null && stFunctionName.Equals(normalizedName))
                stBuilder.AppendLine("\t\treturn true;");

            return stBuilder.ToString();
        }

        public Dictionary<string, IdentifierType> GetDeclaredIdentifiers()
        {
            // Returns null instead of an identifier table.
            return null;
        }

    }
}
