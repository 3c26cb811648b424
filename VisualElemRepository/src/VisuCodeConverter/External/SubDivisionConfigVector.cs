/*
 * Supplies the SubDivisionConfigVector class from an embedded source resource and lists its
 * declared names. The inherited GetImplementation joins the Resources namespace, ResourceFileName
 * and a .java or .cs suffix, chosen by the target language, into the manifest resource name. It
 * then returns the full text of that resource.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.LanguageModel;


namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    /// <summary>
    /// Implementation of the SubDivisionConfigVector
    /// </summary>
    [TypeGuid("{9B789B8F-0C86-4043-A925-3194A87BF499}")]
    internal sealed class SubDivisionConfigVector : ExternalImplementedClass
    {
        /// <summary>
        /// Resource file name
        /// </summary>
        protected override string ResourceFileName
        {
            get
            {
                // If no resource has this name, the stream is null and the StreamReader
                // constructor throws.
                return "Trace.SubDivisionConfigVector";
            }
        }

        /// <summary>
        /// Returns the declared identifiers
        /// </summary>
        /// <returns>Identifier</returns>
        public override Dictionary<String, IdentifierType> GetDeclaredIdentifiers()
        {
            // Each call creates a new dictionary; Add throws on a duplicate key.
            Dictionary<String, IdentifierType> dic = new Dictionary<String, IdentifierType>();

            // The element type Visu_FbSubDivisionConfig is registered as a type next to the
            // vector.
            dic.Add("SubDivisionConfigVector",          IdentifierType.Type);
            dic.Add("Visu_FbSubDivisionConfig",         IdentifierType.Type);

            dic.Add("AddSubDivisionConfig",             IdentifierType.Method);
            dic.Add("GetSubDivisionConfig",             IdentifierType.Method);
            dic.Add("SetSubDivision",                   IdentifierType.Method);
            dic.Add("__getCapacity",                    IdentifierType.Method);
            dic.Add("__getCount",                       IdentifierType.Method);
                
            return dic;
        }
    }
}
