/*
 * Supplies the StringVector class as source read from an embedded resource and reports the names
 * it declares, each with an IdentifierType. The base class picks the .java or .cs resource
 * according to the conversion target.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.LanguageModel;


namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    /// <summary>
    /// Implementation of the StringVector
    /// </summary>
    [TypeGuid("{A03840BD-78AA-4016-B928-EE04A3D5C5F3}")]
    internal sealed class StringVector : ExternalImplementedClass
    {
        /// <summary>
        /// Resource file name
        /// </summary>
        protected override string ResourceFileName
        {
            get
            {
                // Names the resource Trace.StringVector under the Resources namespace.
                return "Trace.StringVector";
            }
        }

        /// <summary>
        /// Returns the declared identifiers
        /// </summary>
        /// <returns>Identifier</returns>
        public override Dictionary<String, IdentifierType> GetDeclaredIdentifiers()
        {
            // A new dictionary is made per call; Dictionary.Add throws on a repeated name.
            Dictionary<String, IdentifierType> dic = new Dictionary<String, IdentifierType>();

            // Only the vector type is registered; no element type is listed.
            dic.Add("StringVector",             IdentifierType.Type);

            // GetString is tagged IdentifierType.Function, while the other members are tagged
            // Method.
            dic.Add("GetString",                IdentifierType.Function);
            dic.Add("SetString",                IdentifierType.Method);
            dic.Add("AddString",                IdentifierType.Method);
            dic.Add("__getCapacity",            IdentifierType.Method);
            dic.Add("__getCount",               IdentifierType.Method);
            dic.Add("Clear",                    IdentifierType.Method);

                       
            return dic;
        }
    }
}
