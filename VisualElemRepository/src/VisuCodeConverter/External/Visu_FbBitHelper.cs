/*
 * Produces the body of ReleaseDataPointer in the generated code, and nothing for any other
 * function name. The emitted body returns the block's current data array, then clears the field
 * and sets the bit-size variable to 0. After the call, the block no longer holds the array it
 * handed back. GetDeclaredIdentifiers registers the method and both fields, so the normalized
 * names in the emitted lines match the declared ones.
 */
using System;
using System.Collections.Generic;
using System.Text;

using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    [TypeGuid("{D310E64B-D123-4c0d-8138-3CDCD435459C}")]
    internal sealed class Visu_FbBitHelper : IExternalImplementation
    {
        /// <summary>
        /// One constant serves both the name match and the declared identifiers, so a rename keeps
        /// them in step.
        /// </summary>
        private const string MethodName = "ReleaseDataPointer";

        public string GetImplementation(IConverterContext converterContext, string stFunctionBlockName, string stFunctionName)
        {
            StringBuilder stBuilder = new StringBuilder();
            IIdentifierGenerator idGenerator = converterContext.IdentifierGenerator;

            stFunctionName = idGenerator.GetNormalizedIdentifier(stFunctionName, IdentifierType.FunctionName);
            string normalizedName = idGenerator.GetNormalizedIdentifier(MethodName, IdentifierType.FunctionName);

            if (stFunctionName != null && stFunctionName.Equals(normalizedName))
            {
                // The array is copied into __retVal before the field is nulled. If the order were
                // reversed, the method would always return null.
                stBuilder.AppendLine(string.Format("\t\tshort[] __retVal = null;"));
                stBuilder.AppendLine(string.Format("\t\t__retVal = {0};", idGenerator.GetNormalizedIdentifier("_pData", IdentifierType.Variable)));
                stBuilder.AppendLine(string.Format("\t\t{0} = null;", idGenerator.GetNormalizedIdentifier("_pData", IdentifierType.Variable)));
                // The size is reset together with the pointer, so it no longer describes the array
                // that was released.
                stBuilder.AppendLine(string.Format("\t\t{0} = (int)0;", idGenerator.GetNormalizedIdentifier("_DIARRAYSIZEBITS", IdentifierType.Variable)));
                stBuilder.AppendLine(string.Format("\t\treturn __retVal;"));
            }
            
            return stBuilder.ToString();
        }

        public Dictionary<string, IdentifierType> GetDeclaredIdentifiers()
        {
            return new Dictionary<string, IdentifierType>()
            {
			    { MethodName, IdentifierType.MemberName },
                { "_pData", IdentifierType.Variable },
                { "_DIARRAYSIZEBITS", IdentifierType.Variable }
            };
        }
    }
}
