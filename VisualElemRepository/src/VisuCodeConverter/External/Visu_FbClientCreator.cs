/*
 * Produces fixed one-line bodies for two client-creator functions. FreeClient returns false and
 * CreateNewClient returns null. Every other name, and a null normalized name, gives an empty
 * string.
 */
using System;
using System.Collections.Generic;
using System.Text;

using PELTELOR.ElreVia.IECCodeConverter;
using Components = PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    /// <summary>
    /// TypeGuid is reached through the Components alias declared in the using directive.
    /// </summary>
    [Components.TypeGuid("{B6E52BB0-739A-45cc-B4AD-98415D3D70BF}")]
    internal sealed class Visu_FbClientCreator : IExternalImplementation
    {
        public string GetImplementation(IConverterContext converterContext, string stFunctionBlockName, string stFunctionName)
        {
            StringBuilder stBuilder = new StringBuilder();
            IIdentifierGenerator idGenerator = converterContext.IdentifierGenerator;

            stFunctionName = idGenerator.GetNormalizedIdentifier(stFunctionName, IdentifierType.FunctionName);
            string normalizedNameFreeClient = idGenerator.GetNormalizedIdentifier("FreeClient", IdentifierType.FunctionName);
            string normalizedNameCreateNewClient = idGenerator.GetNormalizedIdentifier("CreateNewClient", IdentifierType.FunctionName);


            // The null check guards both comparisons. A name that matches neither function falls
            // through both branches and gets no line.
            if (stFunctionName != null)
            {
                // FreeClient is tested first. If both names normalized to the same text, the
                // generated body would be return false.
                if (stFunctionName.Equals(normalizedNameFreeClient))
                    stBuilder.AppendLine("\t\treturn false;");
                else if (stFunctionName.Equals(normalizedNameCreateNewClient))
                    stBuilder.AppendLine("\t\treturn null;");

            }

            return stBuilder.ToString();
        }

        public Dictionary<string, IdentifierType> GetDeclaredIdentifiers()
        {
            return null;
        }

    }
}
