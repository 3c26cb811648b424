/*
 * Supplies the RealVector class as source read from an embedded resource and reports the names it
 * declares. The inherited GetImplementation builds the resource name from a fixed namespace
 * prefix, ResourceFileName and a .java or .cs suffix chosen by the target language. It then
 * returns the whole text of that resource.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.LanguageModel;


namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    /// <summary>
    /// Implementation of the RealVector
    /// </summary>
    [TypeGuid("{40CCFF1B-0C40-4448-A9EC-112B73CFB08F}")]
    internal sealed class RealVector : ExternalImplementedClass
    {
        /// <summary>
        /// Resource file name
        /// </summary>
        protected override string ResourceFileName
        {
            get
            {
                return "Trace.RealVector";
            }
        }

        /// <summary>
        /// Returns the declared identifiers
        /// </summary>
        /// <returns>Identifier</returns>
        public override Dictionary<String, IdentifierType> GetDeclaredIdentifiers()
        {
            // Built fresh on each call; Dictionary.Add throws on a duplicate key.
            Dictionary<String, IdentifierType> dic = new Dictionary<String, IdentifierType>();

            // Only one type is registered, since no separate element type is listed.
            dic.Add("RealVector",               IdentifierType.Type);

            dic.Add("GetReal",                  IdentifierType.Method);
            dic.Add("SetReal",                  IdentifierType.Method);
            dic.Add("AddReal",                  IdentifierType.Method);
            // ReserveSpace is listed here as well as capacity, count and Clear.
            dic.Add("__getCapacity",            IdentifierType.Method);
            dic.Add("__getCount",               IdentifierType.Method);
            dic.Add("Clear",                    IdentifierType.Method);
            dic.Add("ReserveSpace",             IdentifierType.Method);
                
            return dic;
        }
    }
}
